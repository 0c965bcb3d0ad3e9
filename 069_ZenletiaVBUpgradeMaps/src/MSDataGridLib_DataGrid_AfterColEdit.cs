/*
 * Defines three closure classes that match an argument against two fixed patterns and hand the
 * procedure bound to xxxx.z1607 a quoted descriptor list. Each class differs only in the event
 * name, the sender and event-args type strings, and the last quoted atom of that list. A call runs
 * apply, then matchEvent. matchEvent first tries matchEventPattern and then matchOtherPattern, and
 * the first one that yields a frame picks the call to make. The classes share no state. Each reads
 * only the environment it was built with and the Globals passed to apply.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Object = System.Object;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	//----------------------------------------------------
	// AfterColEdit event Wrapper
	//----------------------------------------------------
	[Serializable()]
	public class MSDataGridLib_DataGrid_AfterColEdit : ClosureAtom {

		/// <summary>
		/// The environment passed here is stored by the base class and later read as this.env in
		/// apply, so the closure resolves xxxx.z1601 and xxxx.z1607 against it.
		/// </summary>
		public MSDataGridLib_DataGrid_AfterColEdit(Environment env): base(env) {
		}

		/// <summary>
		/// The exp parameter is not read. The result is whatever matchEvent returns: the z1607
		/// procedure's result, or Compound.nil when neither pattern matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;

			// MUtils.mmpat takes the incoming args and the captured environment and returns the
			// environment in which matchEvent looks up xxxx.z1601.
			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return matchEvent(env, globals);
		}

		/// <summary>
		/// The order of the checks matters. A value accepted by matchEventPattern never reaches
		/// matchOtherPattern.
		/// </summary>
		public Flowable matchEvent(Environment env, Globals globals) {
			// Only the head of the bound value is matched, so the patterns see a single expression
			// rather than the whole argument list.
			Sexp val = env.lookupVariable(xxxx.z1601).getHead();

			Flowable scrut = null;
			Frame cframe = PairFrame.nil;
			// Each matcher returns either a Frame or KStream.theEmptyStream, so a reference
			// comparison with the empty stream tells a match from a miss. A match returns cframe,
			// the empty PairFrame.nil, so it adds no bindings.
			if ((scrut = matchEventPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				// The frame from a successful match is adjoined before the lookup, so any bindings
				// a pattern made would be visible to xxxx.z1607.
				env = env.adjoin((Frame) scrut.getHead());
				// The nested crossCons calls build the list from the inside out, giving five
				// quoted elements in this order: xxxx.m608, the event name, the sender type name,
				// the event-args type name, xxxx.z1609, ending in Compound.nil.
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.m608))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("AfterColEdit")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("object")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.ColEventArgs")))).crossCons(((Sexp) (new QuotedAtom(xxxx.z1609))).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			} else if ((scrut = matchOtherPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) scrut.getHead());
				// For the second pattern the procedure gets a one-element list holding only the
				// quoted xxxx.z1613.
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.z1613))).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			} else {
				scrut = PairFrame.nil;
				// When neither pattern matches, the procedure is not called and the empty list is
				// returned.
				return Compound.nil;
			}

		}

		/// <summary>
		/// Succeeds only for an expression whose functor check against xxxx.m612 passes. A null
		/// from the check means no match.
		/// </summary>
		public Flowable matchOtherPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null) {
				return matchOtherPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// An empty argument list yields the unchanged frame, and any remaining arguments reject
		/// the match. For example, a bare m612 form matches, but the same functor followed by one
		/// argument falls through to Compound.nil.
		/// </summary>
		public Flowable matchOtherPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Works the same way as matchOtherPattern but checks for the functor xxxx.m606. The cdr
		/// after the functor is what must be empty.
		/// </summary>
		public Flowable matchEventPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null) {
				return matchEventPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Accepts the form only when nothing follows the functor, and then returns cframe as the
		/// match frame.
		/// </summary>
		public Flowable matchEventPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

	//----------------------------------------------------
	// AfterColUpdate event Wrapper
	//----------------------------------------------------
	[Serializable()]
	public class MSDataGridLib_DataGrid_AfterColUpdate : ClosureAtom {

		public MSDataGridLib_DataGrid_AfterColUpdate(Environment env): base(env) {
		}

		/// <summary>
		/// Behaves exactly like the AfterColEdit wrapper's apply. Only the strings in matchEvent
		/// differ.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;

			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return matchEvent(env, globals);
		}

		public Flowable matchEvent(Environment env, Globals globals) {
			Sexp val = env.lookupVariable(xxxx.z1601).getHead();

			Flowable scrut = null;
			Frame cframe = PairFrame.nil;
			if ((scrut = matchEventPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) scrut.getHead());
				// Same five-element layout as AfterColEdit, with "AfterColUpdate" as the event
				// name and the same sender and event-args type strings.
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.m608))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("AfterColUpdate")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("object")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.ColEventArgs")))).crossCons(((Sexp) (new QuotedAtom(xxxx.z1609))).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			} else if ((scrut = matchOtherPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) scrut.getHead());
				// The fallback call is identical across all three classes.
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.z1613))).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			} else {
				scrut = PairFrame.nil;
				return Compound.nil;
			}

		}

		public Flowable matchOtherPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null) {
				return matchOtherPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable matchOtherPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable matchEventPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null) {
				return matchEventPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable matchEventPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

	//----------------------------------------------------
	// BeforeColEdit event Wrapper
	//----------------------------------------------------
	[Serializable()]
	public class MSDataGridLib_DataGrid_BeforeColEdit : ClosureAtom {

		/// <summary>
		/// Unlike the two After wrappers, this class passes a different event-args type and ends
		/// the descriptor list with xxxx.m630 instead of xxxx.z1609.
		/// </summary>
		public MSDataGridLib_DataGrid_BeforeColEdit(Environment env): base(env) {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;

			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return matchEvent(env, globals);
		}

		public Flowable matchEvent(Environment env, Globals globals) {
			Sexp val = env.lookupVariable(xxxx.z1601).getHead();

			Flowable scrut = null;
			Frame cframe = PairFrame.nil;
			if ((scrut = matchEventPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) scrut.getHead());
				// The sender type here is the string "Object" with a capital O, while the other
				// two classes pass "object". The z1607 procedure receives the string exactly as
				// written.
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.m608))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("BeforeColEdit")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("Object")))).crossCons(((Sexp) (new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.BeforeColEditEventArgs")))).crossCons(((Sexp) (new QuotedAtom(xxxx.m630))).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			} else if ((scrut = matchOtherPattern(val, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) scrut.getHead());
				return env.lookupVariable(xxxx.z1607).apply(((Sexp) (new QuotedAtom(xxxx.z1613))).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			} else {
				scrut = PairFrame.nil;
				return Compound.nil;
			}

		}

		public Flowable matchOtherPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null) {
				return matchOtherPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable matchOtherPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Uses the same functor xxxx.m606 as the other classes, so every wrapper accepts the same
		/// input shape and differs only in what it passes on.
		/// </summary>
		public Flowable matchEventPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null) {
				return matchEventPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// An empty remainder returns the frame. Any trailing argument makes matchEvent fall back
		/// to the m612 check.
		/// </summary>
		public Flowable matchEventPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

}
