/*
 * Matches s-expressions against fixed patterns. Every matcher returns either the shared empty
 * stream, meaning no match, or a stream of frames that carry the bindings gathered so far. A
 * typical chain first checks the head of a compound with WfeHelper.wfeFunctorCheckExpression, then
 * checks the argument count, then hands each argument to the next matcher. Where a list has more
 * than one element, flatmap passes each frame from the first element into a numbered
 * GenericInternalFunction continuation that gets the rest of the list. Alternatives are joined
 * with interleave and a GenericPromise, and z150583/z150585 turn a whole cascade into
 * Globals.TRUE, Globals.FALSE or an exception.
 */
using System;
using System.Collections.Generic;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matches a list element by element: the head goes to m50770, and each frame that match
		/// produces is passed with the remaining elements to dispatch entry 32. For example, with
		/// (x y), m50770 sees x, and entry 32 receives (y), env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50774(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A nil list yields the empty stream, so a list with no elements never matches here.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return m50770(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[]{exp.cdr,env,globals}));
			}
			//Return empty LISP List
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element, which is then matched by z150773.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50762(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated condition is true only when exp is not nil and its cdr is nil. For
			// example, (p) passes, while () and (p q) both fall through to the empty stream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return z150773(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an expression only if the functor check against SymbolCatalog.m50608 returns
		/// non-null, then matches the arguments after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150773(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The helper's non-null result replaces exp and is cast to Compound, so its cdr is the
			// argument list without the functor; a null result counts as no match.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608))) {
				return m50772(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50772(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The same list goes in as both exp and iseg; z150771 builds its segment from exp
			// only.
			return z150771(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds SymbolCatalog.z150605 to a SegmentAtom over the whole remaining list, so this
		/// pattern accepts any number of arguments, zero included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150771(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The extended frame is itself the single successful result returned to the caller.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150605,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a compound whose functor check against SymbolCatalog.m49768 returns
		/// non-null, then passes its argument list to z150769.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50770(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) {
				return z150769(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. The first is bound under SymbolCatalog.m49676 and the
		/// second is matched by m50768. For example, (a b) binds a and matches b, while (a) and (a
		/// b c) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150769(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool b = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!b) {
				// The binding goes into the frame before the second argument is checked, so m50768
				// and everything after it can see it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,exp.car));
				exp = exp.cdr;
			}
			//Return empty LISP list
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// b is reused for the tail test: after the advance, exp must hold exactly one element.
			b = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!b) {
				return m50768(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as m50770, but the functor symbol is SymbolCatalog.z149749 and the single
		/// argument goes on to z150767.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50768(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z149749))) {
				return z150767(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150767(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			//The LISP list contains a single element
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			// The single element is handed to z150763, which tries keyword alternatives on it.
			return z150763(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Offers two alternatives for the same element. z150765 is tested at once, and dispatch
		/// entry 31 is wrapped in a GenericPromise, and interleave combines their results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150763(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// original__frame holds the frame as it was on entry, so the promised alternative
			// starts from the same bindings as the first one.
			var original__frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowresult = null;
			flowresult = z150765(exp,cframe,env,globals);
			// If the keyword test fails, flowresult is the empty stream, and the result then
			// depends on the promised alternative alone.
			return flowresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,31,new object[]{exp,original__frame,env,globals}));
		}
		/// <summary>
		/// Matches only an expression that equalp compares equal to Keywords.m50590. It adds no
		/// binding and returns the frame as it came in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50766(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.m50590)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Keyword test for Keywords.z150589; it is the first alternative tried by z150763.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150765(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.z150589)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Starts from an empty PairFrame rather than from a caller's frame, so the only binding in
		/// the result is SymbolCatalog.z149745. That is the symbol z150585 later looks up in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50756(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a one-element list binds. For example, (e) binds z149745 to e, while () or (e
			// f) yield the empty stream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745,exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up SymbolCatalog.m50754 first: if its head is the Globals.FALSE object, the result
		/// is FALSE and the classification in z150585 never runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150583(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This is a reference comparison with the Globals.FALSE instance, so only that exact
			// object short-circuits.
			if (env.lookupVariable(SymbolCatalog.m50754).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return z150585(env,globals);
		}
		/// <summary>
		/// Classifies the expression bound under SymbolCatalog.z149745 by trying the matchers in a
		/// fixed order, each with a fresh empty frame. The first one whose result is not the
		/// empty-stream instance ends the search with TRUE. If none matches, z150753 is the
		/// catch-all that gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150585(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value of the lookup, so only one bound expression is
			// classified.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(SymbolCatalog.z149745).getHead();
			// Every attempt starts from the same empty frame, so bindings made by a failed matcher
			// never carry into the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success means only that the returned object is not KStream.theEmptyStream; the
			// stream is not consumed, and the order of the tests decides which branch wins when
			// several would match.
			if (z150615(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (m50634(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (z150651(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (z150673(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (m50696(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (m50714(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (m50730(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if (m50752(expression,frame,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The fallback binds the expression under SymbolCatalog.m50518 and returns that frame,
			// so reaching it turns the answer into FALSE unless that frame is the empty-stream
			// instance.
			if (z150753(expression,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// Only reached if the fallback also returns the empty stream; the exception carries
			// Keywords.m49734.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
		}
		/// <summary>
		/// Catch-all pattern: it matches any expression by binding it under SymbolCatalog.m50518 in
		/// the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150753(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50518,expr));
			return cframe;
		}
		/// <summary>
		/// Shares the functor symbol SymbolCatalog.m49768 with m50770 and m50730, but hands the
		/// arguments to a different continuation, z150751.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50752(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) {
				return z150751(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a non-empty argument list. The head is matched by a scheme-style matcher, and
		/// the rest goes to dispatch entry 30.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150751(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// This is a three-stage pipeline. MatchSchArgs applies an ExpressionMatcher bound
				// to env to the first argument. Each resulting frame is then passed through a
				// SchMatcherInternalFunction keyed by SymbolCatalog.z150497 over that same first
				// argument. Finally, entry 30 receives exp.cdr. Each stage runs once for every
				// frame the stage before it yields.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StreamClosure.ExpressionMatcher(env),null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.z150497,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StreamClosure.ExpressionMatcher(env),null),exp.car,env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element, which must then pass m50750.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150731(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return m50750(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a compound whose functor check against SymbolCatalog.z149749 returns non-null,
		/// then requires exactly one argument through z150749.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50750(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))) {
				return z150749(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element rule as z150731; the element goes to m50742.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150749(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			return m50742(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same pattern as z150763: the keyword test m50744 runs at once, and dispatch entry 29 is
		/// offered as a promised alternative from the untouched entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50742(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			var original__frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowresult = null;
			flowresult = m50744(exp,cframe,env,globals);
			return flowresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,29,new object[]{exp,original__frame,env,globals}));
		}
		/// <summary>
		/// Keyword test for Keywords.z150741: it leaves the frame unchanged on a match and returns
		/// the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50748(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.z150741)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Keyword test for Keywords.m50740, with the same success and failure results as m50748.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150747(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.m50740)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Keyword test for Keywords.z150739; it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50746(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.z150739)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Keyword test for Keywords.m50738; it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150745(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.m50738)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Keyword test for Keywords.z150737; it is the first alternative tried by m50742.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50744(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(Keywords.z150737)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Third matcher on the SymbolCatalog.m49768 functor. Its arguments are walked element by
		/// element through z150729.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50730(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) {
				return z150729(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The head of the argument list must pass m50728, and each frame it yields goes with the
		/// tail to dispatch entry 25. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150729(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return m50728(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds SymbolCatalog.z150613 to the single element of a one-element list and returns the
		/// extended frame; any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150715(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150613,exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a compound whose functor check against SymbolCatalog.z149757 returns non-null,
		/// then walks its arguments through z150727.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50728(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757))) {
				return z150727(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The head must pass m50724, and each resulting frame goes with the tail to dispatch entry
		/// 24. A nil list yields the empty stream, so at least one argument is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150727(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return m50724(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
