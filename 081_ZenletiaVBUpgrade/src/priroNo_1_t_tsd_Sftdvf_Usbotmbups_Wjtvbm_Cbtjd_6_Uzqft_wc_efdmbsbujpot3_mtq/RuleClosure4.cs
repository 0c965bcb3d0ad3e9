/*
 * Runs rule closures for the Kablok evaluator, where one class carries five bodies and `closureid`
 * picks which one `apply` runs after it checks the argument count. Body 1 is the long one. It
 * reads values from its environment, runs a fixed sequence of conditional steps, and passes
 * results between steps with `defineVariable` and `setVariable` on the same environment. Every
 * step is forced with `forceAllSolutions` so its effects land before the next step reads them. The
 * pattern matchers return a `Frame` on success or `KStream.theEmptyStream` on failure. Matches
 * that can yield several frames are chained with `interleave` or `flatmap`, using `GenericPromise`
 * or `GenericInternalFunction` objects that re-enter through `call(label, ...)`. Bodies 2 and 3
 * are built inside bodies 1 and 4 as fresh `RuleClosure4` instances and passed as function
 * arguments.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	[System.Serializable]
	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Picks the body that `apply` runs: 0, 1 and 4 take no arguments, while 2 and 3 take
		/// exactly one. It is set by the constructor and copied by `getcopy`.
		/// </summary>
		public int closureid = 0;

		#region apply
		/// <summary>
		/// Checks the arguments against the selected body, builds the body's environment and
		/// evaluates it. If the argument count does not fit, the result is decided by `exp` in the
		/// fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// `_str` receives the body's result. `tail` receives the argument frame, or
			// `KStream.theEmptyStream` when the arguments do not fit.
			Flowable _str = null;
			Flowable tail = null;
			// Body 2 binds its single argument to m82236 before running. For args `(a)` the frame
			// holds m82236 = a; for `()` or `(a b)` it is the empty stream and the body is
			// skipped.
			if(closureid == 2)
			{
				// `env` here is the environment given to the base constructor, so the body sees
				// the bindings in force when this closure was created, plus the new frame.
				tail = BindClosure2Argument(args, env, globals);
				if(tail != KStream.theEmptyStream)
				_str = EvaluateClosure2(env.adjoin((Frame)(object)tail.getHead()), globals);

			}
			else
			if(closureid == 4)
			{
				// Bodies 4, 1 and 0 accept only the exact `Compound.nil` object as their argument
				// list; any non-empty list counts as a mismatch.
				if((Compound)args == Compound.nil)
				{
					// `PairFrame.nil` stands in as an empty frame, so the body still runs in an
					// environment adjoined on top of the closure's own.
					tail = PairFrame.nil;
					_str = EvaluateClosure4(env.adjoin((Frame)(object)tail.getHead()), globals);
				}
				else
				tail = KStream.theEmptyStream;

			}
			else
			if(closureid == 1)
			{
				if((Compound)args == Compound.nil)
				{
					tail = PairFrame.nil;
					_str = EvaluateClosure1(env.adjoin((Frame)(object)tail.getHead()), globals);
				}
				else
				tail = KStream.theEmptyStream;

			}
			else
			if(closureid == 0)
			{
				if((Compound)args == Compound.nil)
				{
					tail = PairFrame.nil;
					_str = EvaluateClosure0(env.adjoin((Frame)(object)tail.getHead()), globals);
				}
				else
				tail = KStream.theEmptyStream;

			}
			else
			if(closureid == 3)
			{
				// Body 3 uses the same one-argument binding rule as body 2, with the argument
				// again bound to m82236.
				tail = BindClosure3Argument(args, env, globals);
				if(tail != KStream.theEmptyStream)
				_str = EvaluateClosure3(env.adjoin((Frame)(object)tail.getHead()), globals);

			}
			// This runs only on an argument mismatch. If `exp` is the very object m82258, the call
			// yields no solutions; any other `SymbolAtom` is returned unchanged; any other
			// expression raises `OutOfTheLanguageException` carrying `exp`.
			if(tail == KStream.theEmptyStream)
			if(exp == SymbolCatalog.m82258)
			_str = KStream.theEmptyStream;
			else 
			if(exp is SymbolAtom)
			_str = exp;
			else
			throw new OutOfTheLanguageException(exp); 
			return _str;
		}

		#endregion
		#region getcopy
		/// <summary>
		/// Makes a closure with the same `closureid` over a different environment. `globals` can be
		/// null because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}

		#endregion
		#region constructor
		/// <summary>
		/// Passes `env` to the base closure and records which body `apply` will run.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		#endregion
		#region call
		/// <summary>
		/// Resumes a suspended match step: `label` names the method to continue with, and `state`
		/// holds the arguments captured when the promise or internal function was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _str = null;
			// The labels map to their sources as follows. Labels 4 and 3 come from the form or
			// MDI-form alternatives and take their frame from `state[1]`. Labels 2, 1 and 0 come
			// from `flatmap` chains and take their frame from `arg`, which is one solution of the
			// previous step.
			switch(label)
			{
				case 4:
					_str = this.MatchMdiFormName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					_str = this.MatchMdiFormNameCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					// Continues the type-prefix scan of `MatchEntrySegment` from the saved
					// position. `state` holds `{rest, iseg, env, globals}`.
					_str = this.MatchEntrySegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					// Continues after a string prefix has matched: `state[0]` is the list after
					// that string, and `arg` is the frame built so far.
					_str = this.MatchFunctorList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					// Binds whatever follows the functor-list element. `state[0]` is that
					// remainder.
					_str = this.BindRemainingArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return _str;
		}

		#endregion

		#region EvaluateClosure4
		/// <summary>
		/// Body 4 defines m82374 as the result of one executed call, then defines m82234 from a
		/// nested call whose arguments read m82374. The two definitions are forced in order because
		/// the second reads the first, and m82234 is the result returned.
		/// </summary>
		public Flowable EvaluateClosure4(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.m82374, MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(MUtils.the_sexecuting(SymbolCatalog.z183619, env.lookupVariable(SymbolCatalog.z182455)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m82234, env.lookupVariable(SymbolCatalog.m83620).apply(env.lookupVariable(SymbolCatalog.m82374).crossCons(env.lookupVariable(SymbolCatalog.z183621).apply(env.lookupVariable(SymbolCatalog.m83398).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.z182391).crossCons(Compound.nil), null, globals).crossAppend(MUtils.the_sexecuting(SymbolCatalog.m83622, env.lookupVariable(SymbolCatalog.z183623)).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82374).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)))), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m82234);
		}

		#endregion
		#region EvaluateClosure1
		/// <summary>
		/// Body 1 drives most of this class. Two idioms recur throughout it. `p.getHead() ==
		/// Globals.FALSE ? skip : action` runs the action only when `p` is not false. `((p == FALSE
		/// ? TRUE : FALSE).getHead() == FALSE ? A : B)` is a negation, so B runs when `p` is false.
		/// Each line is forced before the next, because later lines read the variables earlier
		/// lines define or set.
		/// </summary>
		public Flowable EvaluateClosure1(Environment env, Globals globals)
		{
			// This group calls z183439, then defines z183441 as z183431 and m83442 as nil. It then
			// runs `CollectUserControlEntries`, `RegisterDataEnvironment`, `StoreInitialState` or
			// `PushVariableLookups`, `StoreFunctorArguments`, `FlagFormComponents` and
			// `StoreComponentKind`, each under its own test. `StoreInitialState` runs when z182397
			// of z182363 is false, and `PushVariableLookups` runs otherwise.
			env.lookupVariable(SymbolCatalog.z183439).apply(env.lookupVariable(SymbolCatalog.m83440).crossCons(Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.z183431))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m83442, Compound.nil)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(SymbolCatalog.z183443, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z183445).apply(env.lookupVariable(SymbolCatalog.z182391).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m83444).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(KnownSymbols.CompoundSlot11 = KnownSymbols.CompoundSlot11 ?? new Compound((Sexp)KnownSymbols.UserControlName, (Compound)Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : this.CollectUserControlEntries(env, globals)).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolCatalog.z183493, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m83494, Compound.nil)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z183499).apply(((Sexp)KnownSymbols.DataEnvironmentName).crossCons(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Compound.nil : this.RegisterDataEnvironment(env, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? this.StoreInitialState(env, globals) : this.PushVariableLookups(env, globals)).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83428).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Globals.TRUE : this.StoreFunctorArguments(env, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z183553).getHead() == Globals.FALSE ? Compound.nil : this.FlagFormComponents(env, globals)).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Compound.nil : this.StoreComponentKind(env, globals)).forceAllSolutions();
			// m83574 is set to the negation of z182397 applied to z182363 only for the next two
			// steps, and is reset to false right after them. The first of those steps calls m82552
			// only when z182397 of m83434 is false and z183553 is not false. The second runs
			// `EvaluateStackEntries` when z182397 of m83434 is false and z183553 is false, and
			// otherwise runs the executed m83576 call.
			env.setVariable(SymbolCatalog.m83574, env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83434).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.z183553)).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183575).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83434).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.z183553).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? MUtils.the_sexecuting(SymbolCatalog.m83576, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossCons(env.lookupVariable(SymbolCatalog.z183533).crossCons(Compound.nil))), null, globals) : this.EvaluateStackEntries(env, globals)).forceAllSolutions();
			// After this reset come two more steps. The first calls the executed m83586 when the
			// executed m83588 is not false and z182603 is false. The second calls
			// `RecordQualifiedName` only when m83582 is not false and z182397 of m83398 is false.
			env.setVariable(SymbolCatalog.m83574, Globals.FALSE).forceAllSolutions();

			((MUtils.the_sexecuting(SymbolCatalog.m83588, env.lookupVariable(SymbolCatalog.z183587)).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.z182603).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Compound.nil : MUtils.the_sexecuting(SymbolCatalog.m83586, env.lookupVariable(SymbolCatalog.z183587)).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.m83582).getHead() == Globals.FALSE ? Globals.TRUE : ((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Globals.TRUE : this.RecordQualifiedName(env, globals))).forceAllSolutions();
			// z183447, which `CollectUserControlEntries` or `FlagFormComponents` may have set to
			// true earlier in this body, is cleared before the component handler is chosen. m83596
			// then receives the value selected by `SelectComponentHandler`, and m82452 receives
			// z182453 applied to that value, z183431 and an empty `ResultKey` result.
			env.setVariable(SymbolCatalog.z183447, Globals.FALSE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m83596, this.SelectComponentHandler(env, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolCatalog.m82452, env.lookupVariable(SymbolCatalog.z182453).apply(env.lookupVariable(SymbolCatalog.m83596).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// The result of body 1 is the executed z183305 applied to five values in this order:
			// m83596, z182379, z183431, m83442 and m82452. Each is read after all the steps above
			// have run.
			return MUtils.the_sexecuting(SymbolCatalog.z183305, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m83596).crossCons(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.m83442).crossCons(env.lookupVariable(SymbolCatalog.m82452).crossCons(Compound.nil))))), null, globals);
		}

		#endregion
		#region SelectComponentHandler
		/// <summary>
		/// Picks one of four executed values from z182455 according to the head of m83398. The
		/// order is form or MDI form, then user control, then data environment, with a default
		/// last. Only whether each match is empty decides the branch, because the matchers add no
		/// bindings.
		/// </summary>
		public Flowable SelectComponentHandler(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m83398).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			// For example, if m83398's head is a segment of the single element `FormName`, this
			// branch returns the z183605 value. A segment holding only `UserControlName` fails
			// here and is taken by the next branch.
			if(!((tail = this.MatchFormSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return MUtils.the_sexecuting(SymbolCatalog.z183605, env.lookupVariable(SymbolCatalog.z182455));
			}
			else
			{
				if(!((tail = this.MatchUserControlSegment(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(object)tail.getHead());
					return MUtils.the_sexecuting(SymbolCatalog.z183609, env.lookupVariable(SymbolCatalog.z182455));
				}
				else
				{
					if(!((tail = this.MatchDataEnvironmentSegment(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)(object)tail.getHead());
						return MUtils.the_sexecuting(SymbolCatalog.z183613, env.lookupVariable(SymbolCatalog.z182455));
					}
					else
					{
						// No earlier pattern matched, which covers a non-segment head and a
						// segment of zero elements or of two or more elements.
						tail = PairFrame.nil;
						env = env.adjoin((Frame)(object)tail.getHead());
						return MUtils.the_sexecuting(SymbolCatalog.m83614, env.lookupVariable(SymbolCatalog.z182455));
					}
				}
			}
		}

		#endregion
		#region MatchDataEnvironmentSegment
		/// <summary>
		/// Succeeds only for a `SegmentAtom` whose contents match `MatchDataEnvironmentElement`.
		/// The frame comes back unchanged, so a match adds no bindings.
		/// </summary>
		public Flowable MatchDataEnvironmentSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable _str;
			if(expr is SegmentAtom)
			{
				_str = this.MatchDataEnvironmentElement(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if(_str == KStream.theEmptyStream)	return KStream.theEmptyStream;
				cframe = (Frame)_str;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion
		#region MatchDataEnvironmentElement
		/// <summary>
		/// Accepts a list of exactly one element that is `equalp` to `DataEnvironmentName`. The
		/// list `(DataEnvironmentName)` matches, while `()` or `(DataEnvironmentName x)` fails.
		/// </summary>
		public Flowable MatchDataEnvironmentElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || exp.car.equalp((Sexp)KnownSymbols.DataEnvironmentName) == false)) return cframe;
			return KStream.theEmptyStream;
		}

		#endregion
		#region MatchUserControlSegment
		/// <summary>
		/// Same shape as `MatchDataEnvironmentSegment`, but requires the single element to be
		/// `UserControlName`.
		/// </summary>
		public Flowable MatchUserControlSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable _str;
			if(expr is SegmentAtom)
			{
				_str = this.MatchUserControlElement(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if(_str == KStream.theEmptyStream)	return KStream.theEmptyStream;
				cframe = (Frame)_str;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion
		#region MatchUserControlElement
		public Flowable MatchUserControlElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one element, and that element must be `equalp` to `UserControlName`.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || exp.car.equalp((Sexp)KnownSymbols.UserControlName) == false)) return cframe;
			return KStream.theEmptyStream;
		}

		#endregion
		#region MatchFormSegment
		/// <summary>
		/// Hands a segment's contents to `MatchFormElement`; any value that is not a `SegmentAtom`
		/// fails at once.
		/// </summary>
		public Flowable MatchFormSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return this.MatchFormElement(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region MatchFormElement
		public Flowable MatchFormElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a one-element list and then tests that element against both the form name
			// and the MDI form name.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.MatchFormOrMdiForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region MatchFormOrMdiForm
		/// <summary>
		/// Merges two alternatives with `interleave`. The `FormName` test runs now, while the
		/// `MdiFormName` test is wrapped as a `GenericPromise` (label 4) and runs only when the
		/// stream is pulled that far. The result holds one copy of the frame for each name that
		/// `exp` equals.
		/// </summary>
		public Flowable MatchFormOrMdiForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame theframe = cframe;
			Flowable hole = null;
			hole = this.MatchFormName(exp, cframe, env, globals);
			return hole.interleave(new GenericPromise(this, 4, new object[] { exp, theframe, env, globals }));
		}

		#endregion
		#region MatchMdiFormName
		/// <summary>
		/// The deferred alternative reached through label 4 in `call`.
		/// </summary>
		public Flowable MatchMdiFormName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.equalp((Sexp)KnownSymbols.MdiFormName) == false) return KStream.theEmptyStream;
			return cframe;

		}

		#endregion
		#region MatchFormName
		public Flowable MatchFormName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.equalp((Sexp)KnownSymbols.FormName) == false) return KStream.theEmptyStream;
			return cframe;

		}

		#endregion
		#region RecordQualifiedName
		/// <summary>
		/// Records a name for z183591 through m82552. If the current m82388 lookup gives a segment,
		/// the new name is appended to that segment's elements; otherwise the name alone is stored.
		/// </summary>
		public Flowable RecordQualifiedName(Environment env, Globals globals)
		{
			// Looks up the value of z183591 under z182379 through m82388 and works on its head.
			Sexp exp = env.lookupVariable(SymbolCatalog.m82388).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183591).crossCons(Compound.nil)), null, globals).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			// For example, if the lookup gives a segment over `(a b)`, z183593 is bound to that
			// segment. The stored list then becomes `a b` followed by z182371 applied to m83398.
			if(!((tail = this.MatchQualifierSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183591).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183593).crossAppend(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				// This branch covers a value that is not a segment. It stores a one-element
				// `ResultKey` list holding only z182371 applied to m83398.
				tail = PairFrame.nil;
				env = env.adjoin((Frame)(object)tail.getHead());
				return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183591).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
		}

		#endregion
		#region MatchQualifierSegment
		/// <summary>
		/// Only a `SegmentAtom` is accepted. Its contents go to `BindQualifier`, which cannot fail.
		/// </summary>
		public Flowable MatchQualifierSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return this.BindQualifier(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region BindQualifier
		public Flowable BindQualifier(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindQualifierFrom(exp, exp, cframe, env, globals);
		}

		#endregion
		#region BindQualifierFrom
		/// <summary>
		/// Binds z183593 to a segment running from the start of `exp` to the end of the list.
		/// </summary>
		public Flowable BindQualifierFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z183593, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		#endregion
		#region EvaluateStackEntries
		/// <summary>
		/// Marks the stack as modified first when m83582 is not false, then passes a new body-3
		/// closure over the current environment, together with z182391, to z182619. That closure is
		/// the one-argument function z182619 receives.
		/// </summary>
		public Flowable EvaluateStackEntries(Environment env, Globals globals)
		{
			(env.lookupVariable(SymbolCatalog.m83582).getHead() == Globals.FALSE ? Compound.nil : this.MarkStackModified(env, globals)).forceAllSolutions();
			// The closure captures `env` as it stands now, so its body sees the variables that
			// body 1 has defined by this point.
			return env.lookupVariable(SymbolCatalog.z182619).apply(new RuleClosure4(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossCons(Compound.nil)), null, globals);
		}

		#endregion
		#region BindClosure3Argument
		/// <summary>
		/// Same rule as `BindClosure2Argument`: exactly one argument, which is bound to m82236. Any
		/// other count yields the empty stream.
		/// </summary>
		public Flowable BindClosure3Argument(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				theframe = theframe.addBinding(new Binding(SymbolCatalog.m82236, exp.car));
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region EvaluateClosure3
		/// <summary>
		/// Body 3 executes m82402 against its argument (m82236) and applies the result to an empty
		/// argument list.
		/// </summary>
		public Flowable EvaluateClosure3(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolCatalog.m82402, env.lookupVariable(SymbolCatalog.m82236)).apply((Compound)Compound.nil, null, globals);
		}

		#endregion
		#region MarkStackModified
		/// <summary>
		/// Calls m82552 with z183579 and true, then sets m83580 to true. It then replaces z182379
		/// with z183581 applied to it. `env` is the caller's environment, so the later steps of
		/// body 1 read the replaced z182379.
		/// </summary>
		public Flowable MarkStackModified(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183579).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.m83580, Globals.TRUE).forceAllSolutions();
			return env.setVariable(SymbolCatalog.z182379, env.lookupVariable(SymbolCatalog.z183581).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil), null, globals));
		}

		#endregion
		#region StoreComponentKind
		/// <summary>
		/// `ComputeComponentKind` must run first, because the two calls after it read z183493, the
		/// variable it sets. Body 1 defines z183493 as nil before this point.
		/// </summary>
		public Flowable StoreComponentKind(Environment env, Globals globals)
		{
			this.ComputeComponentKind(env, globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolCatalog.m83572, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183493).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z183573).crossCons(env.lookupVariable(SymbolCatalog.z183493).crossCons(Compound.nil))), null, globals);
		}

		#endregion
		#region ComputeComponentKind
		/// <summary>
		/// Derives z183493 from the kind given by z182371 of m83398. The kinds are tried in this
		/// order: web class, user control, form, data environment, and then any other value.
		/// </summary>
		public Flowable ComputeComponentKind(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).getHead();
			Flowable tail = null;
			// Web class, user control and form all wrap the pair in z183559. Web class pairs
			// `WebClassLibraryName` with the kind, while user control and form both pair
			// `VbNamespaceName` with it. Each library name sits in a cached one-element list that
			// is created on first use.
			if(!((tail = this.MatchWebClassKind(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return env.setVariable(SymbolCatalog.z183493, env.lookupVariable(SymbolCatalog.z183559).apply(env.lookupVariable(SymbolCatalog.m83560).apply(env.lookupVariable(SymbolCatalog.z182499).apply(KnownSymbols.CompoundSlot08 = KnownSymbols.CompoundSlot08 ?? new Compound((Sexp)KnownSymbols.WebClassLibraryName, (Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182499).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				if(!((tail = this.MatchUserControlKind(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.setVariable(SymbolCatalog.z183493, env.lookupVariable(SymbolCatalog.z183559).apply(env.lookupVariable(SymbolCatalog.m83560).apply(env.lookupVariable(SymbolCatalog.z182499).apply(KnownSymbols.CompoundSlot07 = KnownSymbols.CompoundSlot07 ?? new Compound((Sexp)KnownSymbols.VbNamespaceName, (Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182499).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
				}
				else
				{
					if(!((tail = this.MatchFormKind(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)(object)tail.getHead());
						return env.setVariable(SymbolCatalog.z183493, env.lookupVariable(SymbolCatalog.z183559).apply(env.lookupVariable(SymbolCatalog.m83560).apply(env.lookupVariable(SymbolCatalog.z182499).apply(KnownSymbols.CompoundSlot07 = KnownSymbols.CompoundSlot07 ?? new Compound((Sexp)KnownSymbols.VbNamespaceName, (Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182499).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
					}
					else
					{
						// The data-environment kind pairs `RuntimeObjectsName` with the kind, and
						// this pair is not wrapped in z183559.
						if(!((tail = this.MatchDataEnvironmentKind(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
						{
							env = env.adjoin((Frame)(object)tail.getHead());
							return env.setVariable(SymbolCatalog.z183493, env.lookupVariable(SymbolCatalog.m83560).apply(env.lookupVariable(SymbolCatalog.z182499).apply(KnownSymbols.CompoundSlot06 = KnownSymbols.CompoundSlot06 ?? new Compound((Sexp)KnownSymbols.RuntimeObjectsName, (Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182499).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
						}
						else
						{
							// `BindOtherKind` accepts any value and binds it to m83570. In that
							// case z183493 becomes z182415 applied to the kind.
							if(!((tail = this.BindOtherKind(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
							{
								env = env.adjoin((Frame)(object)tail.getHead());
								return env.setVariable(SymbolCatalog.z183493, env.lookupVariable(SymbolCatalog.z182415).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
							}
							else
							{
								throw new OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
							}
						}
					}
				}
			}
		}

		#endregion
		#region BindOtherKind
		/// <summary>
		/// Binds any value to m83570; no test is applied.
		/// </summary>
		public Flowable BindOtherKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m83570, expr));
			return cframe;
		}

		#endregion
		#region MatchDataEnvironmentKind
		/// <summary>
		/// `MatchDataEnvironmentKind`, `MatchFormKind`, `MatchUserControlKind` and
		/// `MatchWebClassKind` each compare the kind with one known name using `equalp`. They
		/// return the frame unchanged on a match and the empty stream otherwise.
		/// </summary>
		public Flowable MatchDataEnvironmentKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr.equalp((Sexp)KnownSymbols.DataEnvironmentName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region MatchFormKind
		public Flowable MatchFormKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr.equalp((Sexp)KnownSymbols.FormName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region MatchUserControlKind
		public Flowable MatchUserControlKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr.equalp((Sexp)KnownSymbols.UserControlName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region MatchWebClassKind
		public Flowable MatchWebClassKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr.equalp((Sexp)KnownSymbols.WebClassName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region FlagFormComponents
		/// <summary>
		/// Body 1 runs this only when z183553 is not false. It first calls m82552 with m83536 and
		/// true.
		/// </summary>
		public Flowable FlagFormComponents(Environment env, Globals globals)
		{
			// If m83398's head is a one-element form or MDI-form segment, z183537 is set to true.
			// Otherwise, if z182381 of m83398 and the cached `(UserControlName)` list holds,
			// z183447 is set to true.
			env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m83536).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			(this.IsFormSegment(env, globals).getHead() != Globals.FALSE ? env.setVariable(SymbolCatalog.z183537, Globals.TRUE) : env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(KnownSymbols.CompoundSlot11 = KnownSymbols.CompoundSlot11 ?? new Compound((Sexp)KnownSymbols.UserControlName, (Compound)Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.setVariable(SymbolCatalog.z183447, Globals.TRUE)).forceAllSolutions();
			// If z182381 of m83398 holds for the `(FormName)` list, `RecordFormEntry` runs.
			// Failing that, if it holds for the `(MdiFormName)` list, m83548 takes z183431;
			// otherwise the result is false.
			return env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(KnownSymbols.CompoundSlot09 = KnownSymbols.CompoundSlot09 ?? new Compound((Sexp)KnownSymbols.FormName, (Compound)Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? this.RecordFormEntry(env, globals) : env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m83398).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(KnownSymbols.CompoundSlot10 = KnownSymbols.CompoundSlot10 ?? new Compound((Sexp)KnownSymbols.MdiFormName, (Compound)Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.setVariable(SymbolCatalog.m83548, env.lookupVariable(SymbolCatalog.z183431));
		}

		#endregion
		#region RecordFormEntry
		/// <summary>
		/// Calls m82552 with z183431 as its first argument, then z183551 and true, and returns nil
		/// whatever that call gave.
		/// </summary>
		public Flowable RecordFormEntry(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.z183551).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		#endregion
		#region IsFormSegment
		/// <summary>
		/// Returns `Globals.TRUE` or `Globals.FALSE` from the segment test, turning a match stream
		/// into a value the ternaries in `FlagFormComponents` can test.
		/// </summary>
		public Flowable IsFormSegment(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m83398).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			if(!((tail = this.MatchFormSegmentCheck(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		#endregion
		#region MatchFormSegmentCheck
		/// <summary>
		/// `MatchFormSegmentCheck`, `MatchFormElementCheck` and `MatchFormOrMdiFormCheck` follow
		/// the same rules as `MatchFormSegment`, `MatchFormElement` and `MatchFormOrMdiForm`. Their
		/// deferred MDI-form alternative resumes through label 3 in `call`.
		/// </summary>
		public Flowable MatchFormSegmentCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return this.MatchFormElementCheck(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region MatchFormElementCheck
		public Flowable MatchFormElementCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.MatchFormOrMdiFormCheck(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region MatchFormOrMdiFormCheck
		public Flowable MatchFormOrMdiFormCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame theframe = cframe;
			Flowable hole = null;
			hole = this.MatchFormNameCheck(exp, cframe, env, globals);
			return hole.interleave(new GenericPromise(this, 3, new object[] { exp, theframe, env, globals }));
		}

		#endregion
		#region MatchMdiFormNameCheck
		public Flowable MatchMdiFormNameCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.equalp((Sexp)KnownSymbols.MdiFormName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region MatchFormNameCheck
		public Flowable MatchFormNameCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.equalp((Sexp)KnownSymbols.FormName) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region StoreFunctorArguments
		/// <summary>
		/// Body 1 runs this only when z182397 of m83428 is false. m83428's head must be a
		/// one-element segment holding an m83424 functor with three arguments; otherwise the method
		/// returns nil.
		/// </summary>
		public Flowable StoreFunctorArguments(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m83428).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			if(!((tail = this.MatchFunctorSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
			}
			else
			{
				return Compound.nil;
			}
			// The key for m82552 is m82378 applied to z183533, `DotSeparator` and z183431. The
			// value is m83534 followed by z182423 applied to the three bound arguments.
			return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z183533).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83534).crossCons(env.lookupVariable(SymbolCatalog.z182423).apply(env.lookupVariable(SymbolCatalog.m83526).crossCons(env.lookupVariable(SymbolCatalog.z183527).crossCons(env.lookupVariable(SymbolCatalog.m83528).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
		}

		#endregion
		#region MatchFunctor
		/// <summary>
		/// `WfeHelper.wfeFunctorCheckExpression` gives null when `exp` does not match the m83424
		/// functor. Otherwise its result is used as a `Compound` whose `cdr` is the argument list.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m83424)) != null)
			{
				return this.BindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region MatchFunctorSegment
		/// <summary>
		/// Like the other segment matchers, this accepts only a `SegmentAtom` and requires its
		/// contents to hold exactly one element.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return this.MatchFunctorElement(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region MatchFunctorElement
		public Flowable MatchFunctorElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.MatchFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region BindFunctorArguments
		/// <summary>
		/// Needs exactly three arguments, bound in order to m83526, z183527 and m83528. For
		/// example, `(f a b c)` binds a, b and c, while `(f a b)` fails.
		/// </summary>
		public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m83526, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z183527, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m83528, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region PushVariableLookups
		/// <summary>
		/// Runs when z182397 of z182363 is not false. If z182603 is not false, it pushes either a
		/// local or a qualified lookup. The local one is chosen when z182381 holds for z182597 and
		/// `EmptyString`; otherwise the qualified one is chosen.
		/// </summary>
		public Flowable PushVariableLookups(Environment env, Globals globals)
		{
			(env.lookupVariable(SymbolCatalog.z182603).getHead() == Globals.FALSE ? Compound.nil : (env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.EmptyString).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? this.PushLocalLookup(env, globals) : this.PushQualifiedLookup(env, globals)).forceAllSolutions();
			// A derived lookup is pushed when z183523 is not false and z182381 does not hold for
			// z183431 and m83522 applied to z183431. In every other case the result is true.
			return (env.lookupVariable(SymbolCatalog.z183523).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.m83522).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Globals.TRUE : this.PushDerivedLookup(env, globals);
		}

		#endregion
		#region PushDerivedLookup
		/// <summary>
		/// Defines z183521 as m83522 of z183431 and pushes it through z182425. It follows the shape
		/// shared by the push methods below: z182379, m82426 of the new z183441 value, z182427, and
		/// a dotted name built by m82378.
		/// </summary>
		public Flowable PushDerivedLookup(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.z183521, env.lookupVariable(SymbolCatalog.m83522).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// `setVariable` for z183441 runs inline while the argument list is built, so z183441
			// is updated before z182425 is applied.
			return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.z183521)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183521).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
		}

		#endregion
		#region PushQualifiedLookup
		/// <summary>
		/// Pushes a lookup whose value depends on m82602 of z182379. A nil result uses z182597,
		/// joined with a dot to z183431. Any other result is bound to m82374 and used under m82428
		/// instead.
		/// </summary>
		public Flowable PushQualifiedLookup(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m82602).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil), null, globals).getHead();
			Flowable tail = null;
			// `MatchEmptyQualifiedValue` compares with `Compound.nil` by reference, so only that
			// exact object takes this branch.
			if(!((tail = this.MatchEmptyQualifiedValue(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				// `BindQualifiedValue` shadows m82374 with the looked-up value inside this call
				// only, and that shadowed m82374 is what is pushed.
				if(!((tail = this.BindQualifiedValue(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82374)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82374).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
				}
				else
				{
					// This last branch builds the same call as the nil branch above.
					tail = PairFrame.nil;
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
				}
			}
		}

		#endregion
		#region BindQualifiedValue
		public Flowable BindQualifiedValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374, expr));
			return cframe;
		}

		#endregion
		#region MatchEmptyQualifiedValue
		/// <summary>
		/// Returns the frame only when `expr` is the `Compound.nil` object itself; any other value
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchEmptyQualifiedValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion
		#region PushLocalLookup
		/// <summary>
		/// Same as `PushQualifiedLookup`, except that the nil case pushes z182379 itself under
		/// m82428 rather than a dotted z182597 name.
		/// </summary>
		public Flowable PushLocalLookup(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m82602).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil), null, globals).getHead();
			Flowable tail = null;
			if(!((tail = this.MatchEmptyLocalValue(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.z182379)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				// A value that is not nil is bound to m82374 for this call and pushed in place of
				// z182379.
				if(!((tail = this.BindLocalValue(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82374)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82374).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
				}
				else
				{
					// This branch builds the same call as the nil branch.
					tail = PairFrame.nil;
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.z182379)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
				}
			}
		}

		#endregion
		#region BindLocalValue
		/// <summary>
		/// Binds any value to m82374; `MatchEmptyLocalValue` below accepts only `Compound.nil`.
		/// </summary>
		public Flowable BindLocalValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374, expr));
			return cframe;
		}

		#endregion
		#region MatchEmptyLocalValue
		public Flowable MatchEmptyLocalValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion
		#region StoreInitialState
		/// <summary>
		/// Body 1 runs this when z182397 of z182363 is false. z182371 of z182363 must be an m82350
		/// functor with at least one argument, or `OutOfTheLanguageException(MatchCaseFlag)` is
		/// thrown.
		/// </summary>
		public Flowable StoreInitialState(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Compound.nil), null, globals).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			if(!((tail = this.MatchStateFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// The adjoined frame holds m82374, the first argument, and z182373, the segment of
				// the remaining arguments. `PushInitialState` reads both through this environment.
				env = env.adjoin((Frame)(object)tail.getHead());
			}
			else
			{
				throw new OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
			}
			return this.PushInitialState(env, globals);
		}

		#endregion
		#region PushInitialState
		/// <summary>
		/// Copies m82374 into m83442, lets `ResolveTopValue` adjust m82374, and then pushes m82374
		/// through z182425. The push must come last, so it reads m82374 after `ResolveTopValue` has
		/// run.
		/// </summary>
		public Flowable PushInitialState(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.m83442, env.lookupVariable(SymbolCatalog.m82374)).forceAllSolutions();
			this.ResolveTopValue(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82374)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82374).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
		}

		#endregion
		#region ResolveTopValue
		/// <summary>
		/// When m82602 of z182379 gives something other than `Compound.nil`, m82374 is set to that
		/// value through the bound z182357. When it gives `Compound.nil`, nothing changes and the
		/// result is nil.
		/// </summary>
		public Flowable ResolveTopValue(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m82602).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(Compound.nil), null, globals).getHead();
			Flowable tail = null;
			if(!((tail = this.MatchEmptyTopExpression(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				return Compound.nil;
			}
			else
			{
				if(!((tail = this.BindTopExpression(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(object)tail.getHead());
					return env.setVariable(SymbolCatalog.m82374, env.lookupVariable(SymbolCatalog.z182357));
				}
				else
				{
					return Compound.nil;
				}
			}
		}

		#endregion
		#region BindTopExpression
		public Flowable BindTopExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z182357, expr));
			return cframe;
		}

		#endregion
		#region MatchEmptyTopExpression
		public Flowable MatchEmptyTopExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion
		#region MatchStateFunctor
		/// <summary>
		/// Matches an m82350 functor and passes its argument list to `BindStateArguments`.
		/// </summary>
		public Flowable MatchStateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m82350)) != null)
			{
				return this.BindStateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region BindStateArguments
		/// <summary>
		/// For example, `(g x y z)` binds m82374 to x and z182373 to a segment over `(y z)`. `(g)`
		/// fails, which makes `StoreInitialState` throw.
		/// </summary>
		public Flowable BindStateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindStateRest(exp, exp, cframe, env, globals);
		}

		#endregion
		#region BindStateRest
		/// <summary>
		/// Binds the rest of the list, from `exp` to the end, as one segment under z182373.
		/// </summary>
		public Flowable BindStateRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182373, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		#endregion
		#region RegisterDataEnvironment
		/// <summary>
		/// Body 1 runs this when z183499 holds for `DataEnvironmentName` and m83398. It appends one
		/// entry to the m83496 list, then pushes a lookup named from `DataEnvironmentPrefix` and
		/// z183431.
		/// </summary>
		public Flowable RegisterDataEnvironment(Environment env, Globals globals)
		{
			// The new entry is m82466 applied to z183431 and to z182423 of the z183497 result over
			// an empty `ResultKey` and z182391. `crossAppend` adds it after the existing elements
			// of m83496.
			env.setVariable(SymbolCatalog.m83496, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m83496).crossAppend(env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.z182423).apply(env.lookupVariable(SymbolCatalog.z183497).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// z183441 becomes m82378 of `DataEnvironmentPrefix` and z183431. The dotted name is
			// m82428, `DotSeparator`, `DataEnvironmentPrefix` and z183431 joined by m82378.
			return env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.z183441, env.lookupVariable(SymbolCatalog.m82378).apply(((Sexp)KnownSymbols.DataEnvironmentPrefix).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(((Sexp)KnownSymbols.DataEnvironmentPrefix).crossCons(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)))), null, globals);
		}

		#endregion
		#region CollectUserControlEntries
		/// <summary>
		/// Body 1 runs this when z182381 holds for m83398 and the cached `(UserControlName)` list.
		/// It raises z183447 and then maps a body-2 closure over the entries in m83448.
		/// </summary>
		public Flowable CollectUserControlEntries(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.z183447, Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m83448, env.lookupVariable(SymbolCatalog.z182391))).forceAllSolutions();
			// m83448 starts as z182391 and is replaced by z182241 applied to a body-2 closure and
			// that list. The closure captures this environment, so its bodies can read z183431 and
			// the other variables defined so far.
			return env.setVariable(SymbolCatalog.m83448, env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure4(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m83448).crossCons(Compound.nil)), null, globals));
		}

		#endregion
		#region BindClosure2Argument
		/// <summary>
		/// Binds the single argument of body 2 to m82236. Any count other than one yields the empty
		/// stream, and `apply` then falls back on `exp`.
		/// </summary>
		public Flowable BindClosure2Argument(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				theframe = theframe.addBinding(new Binding(SymbolCatalog.m82236, exp.car));
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region EvaluateClosure2
		public Flowable EvaluateClosure2(Environment env, Globals globals)
		{
			return this.ProcessEntry(env, globals);
		}

		#endregion
		#region ProcessEntry
		/// <summary>
		/// Runs for each entry passed to body 2. An entry that does not fit the entry pattern
		/// yields nil and nothing more happens for it.
		/// </summary>
		public Flowable ProcessEntry(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m82236).getHead();
			Flowable tail = null;
			Frame cframe = PairFrame.nil;
			// The entry pattern is an m83482 functor whose arguments are: a run of values passing
			// the z183455 type test, one value, a string starting with the twelve `KnownSymbols`
			// characters, an element that is a z183475 functor, and the rest.
			if(!((tail = this.MatchEntryFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)tail.getHead());
				return this.ProcessUserControlEvent(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}

		#endregion
		#region ProcessUserControlEvent
		/// <summary>
		/// Registers the event named by m83458 only when z183487 holds for m83488 applied to that
		/// name's characters. It returns nil in both cases.
		/// </summary>
		public Flowable ProcessUserControlEvent(Environment env, Globals globals)
		{
			(env.lookupVariable(SymbolCatalog.z183487).apply(env.lookupVariable(SymbolCatalog.m83488).apply(env.lookupVariable(SymbolCatalog.m83458).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : this.RegisterUserControlEvent(env, globals)).forceAllSolutions();
			return Compound.nil;
		}

		#endregion
		#region RegisterUserControlEvent
		/// <summary>
		/// Calls z183485 on z183431, then m83486 on z183431 and the event name in m83458, in that
		/// order.
		/// </summary>
		public Flowable RegisterUserControlEvent(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z183485).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m83486).apply(env.lookupVariable(SymbolCatalog.z183431).crossCons(env.lookupVariable(SymbolCatalog.m83458).crossCons(Compound.nil)), null, globals);
		}

		#endregion
		#region MatchEntryFunctor
		public Flowable MatchEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m83482)) != null)
			{
				return this.BindEntryArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region BindEntryArguments
		public Flowable BindEntryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchEntrySegment(exp, exp, cframe, env, globals);
		}

		#endregion
		#region MatchEntrySegment
		/// <summary>
		/// Scans the leading arguments that pass the type test. m82488 is bound to a segment that
		/// grows with the scan, and control passes to `MatchEntryTail` at the first argument that
		/// fails the test.
		/// </summary>
		public Flowable MatchEntrySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable _str = null;
			Frame newframe = cframe;
			// The segment starts empty at `iseg`. It is bound before scanning, and `setEnd`
			// stretches that same bound object as the scan advances.
			SegmentAtom theseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m82488, theseg));
			while(exp != Compound.nil)
			{
				// `newframe` is used only for the type tests; `cframe` carries the m82488 binding
				// on to the tail matcher.
				if(!((_str = this.MatchEntryType(exp.car, newframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// Several solutions stop the loop and resume through label 2 in `call` for
					// each frame. The resumed call continues from the already advanced `exp`.
					if(_str.isSingletonStream())
					{
						newframe = (Frame)(object)_str.getHead();
					}
					else
					{
						return _str.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return this.MatchEntryTail(exp, cframe, env, globals);
				}
				// For example, with arguments `(t1 t2 s ...)` where only t1 and t2 pass, the
				// segment covers `(t1 t2)` and `MatchEntryTail` receives `(s ...)`.
				theseg.setEnd(exp);
			}
			// Reached when every argument passed the type test; `MatchEntryTail` then gets an
			// empty list and fails.
			return this.MatchEntryTail(exp, cframe, env, globals);
		}

		#endregion
		#region MatchEntryType
		/// <summary>
		/// Keeps the frame when `AMHelper.isType` accepts `exp` as z183455, and fails otherwise.
		/// </summary>
		public Flowable MatchEntryType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(AMHelper.isType(SymbolCatalog.z183455, exp, env, globals) == false) return KStream.theEmptyStream;
			return cframe;
		}

		#endregion
		#region MatchEntryTail
		/// <summary>
		/// Binds the first element of the tail to z183065. The next element must be a string with
		/// the twelve-character prefix; after that, label 1 continues with the elements that follow
		/// the string.
		/// </summary>
		public Flowable MatchEntryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z183065, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty tail cannot supply the z183065 element, so the match fails.
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil)
			{
				return this.MatchUserControlPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// The tail must hold at least two elements; with only one, no string follows and
				// the match fails.
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region MatchFunctorList
		/// <summary>
		/// Needs a next element that is a z183475 functor. For each frame it yields, label 0 binds
		/// the elements after it.
		/// </summary>
		public Flowable MatchFunctorList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return this.MatchListFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region BindRemainingArguments
		public Flowable BindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRemainingArgumentsFrom(exp, exp, cframe, env, globals);
		}

		#endregion
		#region BindRemainingArgumentsFrom
		/// <summary>
		/// Binds the rest of the entry's arguments, from `exp` to the end, as a segment under
		/// z183477. An empty rest gives an empty segment.
		/// </summary>
		public Flowable BindRemainingArgumentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z183477, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		#endregion
		#region MatchListFunctor
		/// <summary>
		/// Matches a z183475 functor and binds its whole argument list as a segment under m83472.
		/// </summary>
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z183475)) != null)
			{
				return this.BindListArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion
		#region BindListArguments
		public Flowable BindListArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindListArgumentsFrom(exp, exp, cframe, env, globals);
		}

		#endregion
		#region BindListArgumentsFrom
		public Flowable BindListArgumentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m83472, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		#endregion
		#region MatchUserControlPrefix
		/// <summary>
		/// Only a `StringAtom` can match. Its characters are compared one by one as a list.
		/// </summary>
		public Flowable MatchUserControlPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return this.MatchUserControlChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#region MatchUserControlChars
		/// <summary>
		/// Each of the twelve steps consumes one character, which must be `equalp` to the named
		/// `KnownSymbols` char. A string that is shorter or that differs at any step fails.
		/// </summary>
		public Flowable MatchUserControlChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.UpperUChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerSChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerEChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerRChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.UpperCChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerOChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerNChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerTChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerRChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerOChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.LowerLChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.car.equalp((Sexp)KnownSymbols.UnderscoreChar) == false))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The characters after the twelfth become m83458. For example, a matching prefix
			// followed by three characters binds a segment over those three, and an exact-length
			// string binds an empty segment.
			return this.BindUserControlEventName(exp, exp, cframe, env, globals);
		}

		#endregion
		#region BindUserControlEventName
		public Flowable BindUserControlEventName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{	
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m83458, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		#endregion
		#region EvaluateClosure0
		/// <summary>
		/// Body 0 returns `KnownSymbols.EmptyString` and reads nothing from its environment.
		/// </summary>
		public Flowable EvaluateClosure0(Environment env, Globals globals)
		{
			return KnownSymbols.EmptyString;
		}

		#endregion
	}
}
