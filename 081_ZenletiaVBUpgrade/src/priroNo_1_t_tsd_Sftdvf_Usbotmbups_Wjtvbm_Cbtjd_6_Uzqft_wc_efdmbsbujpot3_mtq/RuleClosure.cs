/*
 * RuleClosure packs several interpreter closures into one class. The closureid field picks which
 * entry apply runs. Each entry matches its argument list into a fresh frame, adjoins that frame to
 * the captured environment, and then runs a body that looks up SymbolCatalog symbols, applies them
 * and forces the resulting streams. Matchers return a Frame on success or KStream.theEmptyStream
 * on failure, and callers test by reference against that empty stream. Matchers that can yield
 * more than one solution hand their remaining work to GenericPromise or GenericInternalFunction
 * with a numeric label, and call maps each label back to the method that resumes it. RunProgram
 * (entry 3) defines shared variables and creates entries 4 and 5, while CheckRuleGuard (entry 1)
 * creates entry 2 together with the m82684 flag that ResolveQuery reads and sets.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	using System;
	[Serializable()]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#pragma warning disable RCS1213
		/// <summary>
		/// Body of entry 3, which runs as a fixed script. It defines m82408 as m82378 applied to
		/// z182379, DotSeparator and z182357. It defines m82416 by passing m82408 to z182417, and
		/// it starts m82730 as the empty list. Each statement's stream is forced with
		/// forceAllSolutions before the next one begins, so definitions and calls happen in the
		/// written order and later lookups see the values set earlier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82408, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182357).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82416, env.lookupVariable(SymbolCatalog.z182417).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82730, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// SolveFirstGoal reads the m82416 just defined. When m82416 has the z182423 shape, it
			// sets z182363 and may replace m82730 with m82420; otherwise both keep their earlier
			// values. The next statement defines z182737 as a new entry 4 closure, which the rule
			// bodies call later. The one after it runs BuildQueryFrames only when z182399() and
			// then z182397(z182363) are both non-FALSE; a FALSE from z182399 means z182397 is
			// never applied.
			this.SolveFirstGoal(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182737, new RuleClosure(4, env, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.z182399).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.BuildQueryFrames(env, globals)).forceAllSolutions();
			// m82682 is applied to m82356 for its effect alone; its result is forced and dropped.
			env.lookupVariable(SymbolCatalog.m82682).apply(env.lookupVariable(SymbolCatalog.m82356).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Sends m82744 to z182745 with z182357 and EnumKeyword. The next statement then
			// defines z182747 as z182241 applied to a new entry 5 closure and m82356. That closure
			// captures this environment, so its rule bodies can look up z182737, defined above.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82744, env.lookupVariable(SymbolCatalog.z182745)).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.EnumKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182747, env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m82356).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// m82800 is sent to z182745 with no arguments once z182747 exists. The following
			// statement defines z182803 as m82774 applied to z182439() when HasSolution is TRUE,
			// and to m82574() when it is FALSE. The inner test negates HasSolution and the outer
			// one picks its first branch on FALSE, so TRUE leads to z182439. m82822 is then
			// defined as z182367().
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82800, env.lookupVariable(SymbolCatalog.z182745)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182803, env.lookupVariable(SymbolCatalog.m82774).apply(((this.HasSolution(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z182439).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.m82574).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82822, env.lookupVariable(SymbolCatalog.z182367).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// Replaces m82822, just set from z182367(), with method z182823 of z182455 called on
			// m82408, that earlier m82822 and the result of the_sexecuting for m82454 on z182455.
			// The last argument is passed as a value and is not applied here.
			env.setVariable(SymbolCatalog.m82822, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.m82822).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82454, env.lookupVariable(SymbolCatalog.z182455)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// Applies m82824 to a list joined by crossAppend: the elements of a chosen value, then
			// m82822, then the elements of z182747. When m82600(m82730) is FALSE, the chosen value
			// is ResultKey(m82730). Otherwise, method m82826 of m82530 is tested on a fresh m82378
			// call with the same arguments used for m82408. A FALSE from that test yields z182803,
			// and any other result yields ResultKey applied to z182825().
			return env.lookupVariable(SymbolCatalog.m82824).apply(((env.lookupVariable(SymbolCatalog.m82600).apply(env.lookupVariable(SymbolCatalog.m82730).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82826, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182357).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z182803) : env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82730).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossAppend(env.lookupVariable(SymbolCatalog.m82822).crossCons(env.lookupVariable(SymbolCatalog.z182747).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Returns Globals.TRUE when the value of m82360 is a segment holding at least one element
		/// that is a compound with functor z182439 and no arguments, and Globals.FALSE otherwise.
		/// Only the identity of the match stream is tested, so the deferred alternatives inside it
		/// are not forced here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of m82360. A value that is not a SegmentAtom fails the
			// match below and gives FALSE.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82360).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Matching starts from the empty PairFrame, and the z182309 and z182313 bindings it
			// builds are discarded; only success or failure is used.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchSegmentAtom(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only SegmentAtom values can match. Their element list from segmentValue goes to the
		/// scan, and any other Sexp, including a plain Compound, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the current position and the segment start both at the first
		/// element, so the prefix bound to z182309 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp for the first element that MatchList accepts. It binds z182309 to the segment
		/// from iseg up to the current position, and BindSegment binds z182313 to the elements
		/// after the match. Example: for the segment (a (z182439) b), a fails and the prefix end
		/// moves past it. Then (z182439) matches, giving z182309 over (a) and z182313 over (b).
		/// Later positions are only tried if the label 7 promise is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// curcframe keeps the frame from before the z182309 binding. The label 7 promise
			// resumes from this frame and builds its own prefix atom, so it does not inherit this
			// call's tail.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame curcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable residue = null;
			// tail is built from the segment start and the current position and is moved by setEnd
			// as the scan goes on. The loop returns right after a match, so the tail held in the
			// returned frames is not moved again.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, before the loop, and refers to the same tail object that
			// setEnd moves. Each MatchList call therefore sees the prefix ending at its own
			// position.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182309, tail));
			// Each pass tests one element position. A nil exp ends the loop, which covers an empty
			// segment from the start.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A reference comparison with theEmptyStream decides whether this position
				// produced any frame.
				if (!((residue = this.MatchList(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Returns this position's frames interleaved with a label 7 promise. When
					// forced, call resumes MatchSegmentLoop one element further on with the saved
					// start and frame, so further matching positions are produced lazily.
					return residue.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, curcframe, env, globals}));
				}
				
				// Advancing exp and moving the tail end together keeps the z182309 prefix equal to
				// the elements already passed over.
				exp = exp.cdr;
				tail.setEnd(exp);
			}
			
			// After the loop exp is nil, so this MatchList call returns the empty stream. A
			// segment with no matching element therefore fails.
			return this.MatchList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the current position with MatchFunctorTail, then binds the rest
		/// of the list for every frame that yields, through label 6 (BindSegment).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list has no element to test and fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// exp.cdr, env and globals are saved for the label 6 function, which receives each
				// frame as its argument.
				return this.MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through call label 6 with a frame from MatchFunctorTail. It passes the remaining
		/// list as both list arguments of BindWholeSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z182313 to a segment atom running from exp to the end of the list and returns
			// the extended frame. There is no failure case, so an empty remainder still matches as
			// an empty segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a compound whose functor is z182439, as judged by
		/// WfeHelper.wfeFunctorCheckExpression. A non-null result is cast to Compound and its cdr
		/// is taken as the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182439)) != null)
			{
				// The cdr drops the functor, leaving only the arguments for MatchEmptyTail.
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an empty argument list and returns the frame unchanged. Example: (z182439)
		/// matches, while (z182439 x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument matcher of entry 5. Exactly one argument is required, and it is bound to m82236
		/// in a fresh frame. Zero arguments, or two or more, give the empty stream, which sends
		/// apply down its mismatch path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The two tests together mean exactly one element: the list is not nil and its cdr is
			// nil.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of entry 5. It stores the SelectRule outcome in z182749 first, then sends m82800 to
		/// z182745, so that call comes after whichever rule branch ran. It returns the stored
		/// outcome, not the result of the m82800 call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182749, this.SelectRule(env, globals))).forceAllSolutions();
			// Every SelectRule branch begins by sending z182759 to z182745, and this m82800 call
			// follows in each case.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82800, env.lookupVariable(SymbolCatalog.z182745)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z182749);
		}
		/// <summary>
		/// Dispatches on the value of m82236 by trying three shapes in order and running the body
		/// of the first that matches. MatchFirstOperand leads to ProcessFirstRule, and
		/// MatchSecondFunctor leads to ProcessSecondRule. BindExpression places no condition on the
		/// value and leads to ApplyThirdRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of m82236 is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82236).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of each match is adjoined; any further solutions are not looked
			// at.
			if (!((result = this.MatchFirstOperand(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the match frame makes z182475 and z182291 readable as variables in
				// ProcessFirstRule.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return this.ProcessFirstRule(env, globals);
			}
			
			if (!((result = this.MatchSecondFunctor(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Here only z182475 is bound. The trailing argument of the m82512 form is checked
				// for presence but not bound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return this.ProcessSecondRule(env, globals);
			}
			
			// A fresh empty frame is passed, and the whole value is bound to z182797, which
			// ApplyThirdRule reads.
			if (!((result = this.BindExpression(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return this.ApplyThirdRule(env, globals);
			}
			
			// Raised with MatchCaseFlag when none of the three shapes produced a frame.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
		}
		/// <summary>
		/// Fallback body. It sends z182759 to z182745 with z182357 rather than with the matched
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182759, env.lookupVariable(SymbolCatalog.z182745)).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns m82774 applied to z182775(z182797), so the whole expression bound by
			// BindExpression is passed on without the rewriting steps of the other two rules.
			return env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.z182775).apply(env.lookupVariable(SymbolCatalog.z182797).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Adds the z182797 binding to the given frame and returns it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182797, expr));
			return cframe;
		}
		/// <summary>
		/// Body for the m82512 form, sharing its first steps with ProcessFirstRule. It saves the
		/// bound z182475 in m82758 and sends z182759 to z182745 with it. It then rewrites z182475
		/// through m82640 when z182641 accepts it, and through m82652 when m82762 accepts it. A
		/// FALSE test leaves the value as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82758, env.lookupVariable(SymbolCatalog.z182475))).forceAllSolutions();
			// The z182759 call receives z182475 before any rewriting. The two conditional rewrites
			// that follow run in order, so m82762 and m82652 see the output of m82640.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182759, env.lookupVariable(SymbolCatalog.z182745)).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z182641).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.m82640).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.m82762).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.m82652).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// z182475 is passed to m82654 with UnderscoreSeparator, that result goes to z182653
			// with UnderscoreChar, and the outcome replaces z182475.
			env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.z182653).apply(env.lookupVariable(SymbolCatalog.m82654).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.UnderscoreSeparator).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.UnderscoreChar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// z182737 is the entry 4 closure defined by RunProgram. It receives the rewritten
			// value and the saved original m82758, and ProcessPairFrame picks what it returns.
			env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.z182737).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82758).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// A non-FALSE result from z182381 on the final value and DeleteDeclMarker returns
			// z182789(). A FALSE result returns z182279 applied to the final value.
			return env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DeleteDeclMarker).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.z182789).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Accepts a compound with functor m82512 and checks its arguments with MatchSecondArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82512)) != null)
			{
				return MatchSecondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a first argument of the form (z182499 x), binding x to z182475, and then uses
		/// label 5 (MatchSecondEnd) to require exactly one more argument. Example: (m82512 (z182499
		/// v) w) matches with z182475 bound to v. (m82512 (z182499 v)) fails, and so does any form
		/// with three arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The rest of the arguments is saved for label 5, which checks it against each
				// frame MatchSecondHead yields.
				return this.MatchSecondHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through call label 5. It succeeds only when exactly one element remains and
		/// returns the frame as it was, without binding that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects a compound with functor z182499 and passes its arguments to BindSecondArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
			{
				return BindSecondArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument is required, and it is bound to z182475. Example: (z182499 v) binds
		/// v, while (z182499) and (z182499 v w) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for the m82502 form. Beyond the steps it shares with ProcessSecondRule, it defines
		/// m82760 as method z182761 of m82530 applied to z182291, the second argument of the form.
		/// It finishes through CheckNegation rather than z182279 when z182381 returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82758, env.lookupVariable(SymbolCatalog.z182475))).forceAllSolutions();
			// The z182759 call sees z182475 as bound by the match, before m82760 is defined and
			// before any rewrite.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182759, env.lookupVariable(SymbolCatalog.z182745)).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82760, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182761, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z182641).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.m82640).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.m82762).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.m82652).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Same underscore step as in ProcessSecondRule; its output becomes the first argument
			// that z182737 receives.
			env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.z182653).apply(env.lookupVariable(SymbolCatalog.m82654).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.UnderscoreSeparator).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.UnderscoreChar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// z182737 looks up z182739 with m82408 and the original value. It returns that lookup
			// when m82600 of it is FALSE, and the rewritten value otherwise.
			env.setVariable(SymbolCatalog.z182475, env.lookupVariable(SymbolCatalog.z182737).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82758).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// A FALSE from z182381 on the final value and DeleteDeclMarker leads to CheckNegation,
			// which reads m82760. Any other result returns z182789().
			return env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DeleteDeclMarker).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.CheckNegation(env, globals) : env.lookupVariable(SymbolCatalog.z182789).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Chooses the final value for a first-form rule from m82760. If that value has type
		/// z182765, TestGuard picks ProcessAlternative on TRUE or ProcessSubgoal on FALSE.
		/// Otherwise the result is m82774 applied to ListKey over z182475 and z182291.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of m82760 is tested.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82760).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The type test binds nothing, so the frame adjoined on success is empty.
			if (!((result = this.TestTypeMatch(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// TestGuard is evaluated once, and its first value alone decides the branch.
				return this.TestGuard(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.ProcessSubgoal(env, globals) : this.ProcessAlternative(env, globals);
			}
			
			// The failure branch also adjoins an empty frame before reading z182475 and z182291
			// from the environment.
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			return env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.ListKey).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Asks method z182771 of m82530 for a value derived from m82760 and matches it with
		/// MatchGuardExpression. It returns TRUE unless that match gives back the empty-stream
		/// object itself, and FALSE in that case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps only the first value produced by the z182771 call.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182771, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.m82760).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchGuardExpression(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Two alternative equality tests. MatchGuardPattern runs at once, and MatchGuardEquality
		/// is wrapped in a label 4 promise holding the untouched frame, so it only runs when the
		/// interleaved stream is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame curcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable residue = null;
			residue = this.MatchGuardPattern(exp, cframe, env, globals);
			// Unlike the segment scan, this returns the interleave without first testing the
			// immediate result for emptiness.
			return residue.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, curcframe, env, globals}));
		}
		/// <summary>
		/// Alternative reached through call label 4. It compares with equalp against
		/// ColorConstantsName and returns the frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(KnownSymbols.ColorConstantsName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Immediate alternative, which compares with equalp against SystemColorConstantsName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(KnownSymbols.SystemColorConstantsName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Runs when TestGuard is TRUE. It first calls z182697 with m82698 and z182699(z182777),
		/// and that result is forced and dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z182697).apply(env.lookupVariable(SymbolCatalog.m82698).crossCons(env.lookupVariable(SymbolCatalog.z182699).apply(env.lookupVariable(SymbolCatalog.z182777).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// CompoundSlot26 is a static slot built on first use and reused by every later call.
			// It is the one-element list holding ColorFromOleReference.
			if (KnownSymbols.CompoundSlot26 == null)
			{
				KnownSymbols.CompoundSlot26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.ColorFromOleReference, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			
			// Returns m82778 applied to m82322 of two parts. The first is z182279(z182475). The
			// second is m82282 of z182279, applied directly to the CompoundSlot26 list as its
			// argument list, and z182299(m82300(), z182291).
			return env.lookupVariable(SymbolCatalog.m82778).apply(env.lookupVariable(SymbolCatalog.m82322).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82282).apply(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot26, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182299).apply(env.lookupVariable(SymbolCatalog.m82300).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Runs when TestGuard is FALSE. When TestSubgoalMatch is TRUE, it first calls z182697 with
		/// m82698 and z182699(m82768); when it is FALSE, that call is skipped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(this.TestSubgoalMatch(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.z182697).apply(env.lookupVariable(SymbolCatalog.m82698).crossCons(env.lookupVariable(SymbolCatalog.z182699).apply(env.lookupVariable(SymbolCatalog.m82768).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Returns m82774 of z182775 of ListKey(z182475, z182291). This differs from the
			// untyped branch of CheckNegation only by the added z182775 step.
			return env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.z182775).apply(env.lookupVariable(SymbolCatalog.ListKey).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Calls z182771 on m82760 again, the same call TestGuard makes, and returns TRUE only when
		/// the result is equalp to MousePointerConstantsName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSubgoalMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182771, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.m82760).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!((result = this.MatchSubgoalAtom(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A single equality test, with no bindings and no deferred alternative.
			if (!(expr.equalp(KnownSymbols.MousePointerConstantsName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// AMHelper.isType decides the match against z182765. No binding is made, and the given
		/// frame is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.z182765, expr, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Accepts a compound with functor m82502. The shape (m82502 (z182499 x) y) binds x to
		/// z182475 and y to z182291.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82502)) != null)
			{
				return MatchFirstArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument goes to MatchFirstHead. For each frame it yields, label 3 runs
		/// BindFirstOperand on the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchFirstHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through call label 3. Exactly one argument must remain, and it is bound to
		/// z182291. Example: a remainder of (y) binds y, while () or (y z) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects a compound with functor z182499, the same test MatchSecondHead applies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
			{
				return MatchFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument is required, and it is bound to z182475.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs only when the z182399 and z182397 tests in RunProgram pass. RunProgram forces its
		/// result and then drops it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryFrames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z182425 to m82408, m82426(z182367()), z182427 and m82378(m82428,
			// DotSeparator, z182367()). z182367 is called again wherever it appears, so each
			// argument gets its own call result.
			env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.lookupVariable(SymbolCatalog.z182367).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182367).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// Returns m82430 applied to m82408, z182431(z182367(), z182415(z182357)), z182429,
			// z182367() and z182415(z182357). z182415 is likewise applied twice.
			return env.lookupVariable(SymbolCatalog.m82430).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182431).apply(env.lookupVariable(SymbolCatalog.z182367).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182415).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182429).crossCons(env.lookupVariable(SymbolCatalog.z182367).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182415).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Argument matcher of entry 4. Exactly two arguments are required: the first is bound to
		/// m82740 and the second to z182475. Example: the rule bodies pass (rewritten value,
		/// original value), so m82740 holds the rewritten one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked before the two cdr steps, so both car reads have an element.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82740, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines m82606 as z182739 applied to m82408 and the second argument z182475.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82606, env.lookupVariable(SymbolCatalog.z182739).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Returns m82606 when m82600 of it is FALSE, and the first argument m82740 otherwise.
			return env.lookupVariable(SymbolCatalog.m82600).apply(env.lookupVariable(SymbolCatalog.m82606).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.m82606) : env.lookupVariable(SymbolCatalog.m82740);
		}
		/// <summary>
		/// Matches the head of m82416 against (z182423 a b). On success it binds a to m82374 and b
		/// to m82420 and runs CheckAssertion. Otherwise it returns the empty list and changes
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82416).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchAssertionHead(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The adjoined frame makes m82374 and m82420 readable in CheckAssertion.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return CheckAssertion(env, globals);
			}
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z182363 is set to ResultKey of m82350(m82374) before the test below, so it changes
			// even when m82730 does not.
			env.setVariable(SymbolCatalog.z182363, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82350).apply(env.lookupVariable(SymbolCatalog.m82374).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// m82730 becomes m82420 only when m82600(m82736) is FALSE. Any other result returns
			// TRUE and leaves m82730 as it was.
			return (env.lookupVariable(SymbolCatalog.m82600).apply(env.lookupVariable(SymbolCatalog.m82736).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.m82730, env.lookupVariable(SymbolCatalog.m82420));
		}
		/// <summary>
		/// Accepts a compound with functor z182423 and passes its arguments to BindAssertionPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182423)) != null)
			{
				return BindAssertionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The argument count must be exactly 2. Example: (a b) binds m82374 to a and m82420 to b,
		/// while (a) and (a b c) fail, leaving SolveFirstGoal to return the empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82374, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82420, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument matcher of entry 1. Exactly one argument is required, and it is bound to
		/// z182391.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182391, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of entry 1. m82684 is defined as FALSE in this environment, and the entry 2 closure
		/// created below captures that environment, so ResolveQuery reads and sets this flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82684, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// z182619 is applied to the entry 2 closure and z182391 only when TestRuleGuard is
			// FALSE, meaning m82360 has no zero-argument z182439 element. Otherwise the result is
			// the empty list.
			return (this.TestRuleGuard(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolCatalog.z182619).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same test as HasSolution, run through the separate MatchRuleSegment chain, whose
		/// continuations use call labels 2 and 1 instead of 7 and 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRuleGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82360).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchRuleSegment(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only SegmentAtom values reach the scan; anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchRuleSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the current position and the segment start both at the first
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchRuleSegmentList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchSegmentLoop. The tail atom tracks the skipped prefix for z182309, the
		/// first position MatchRuleList accepts returns at once, and later positions wait behind a
		/// label 2 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame curcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable residue = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding refers to the same tail object that setEnd moves inside the loop.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182309, tail));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!((residue = this.MatchRuleList(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 2 resumes one element past exp with the saved start and the frame from
					// before the z182309 binding.
					return residue.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, curcframe, env, globals}));
				}
				
				exp = exp.cdr;
				// The prefix end advances together with exp.
				tail.setEnd(exp);
			}
			
			// exp is nil here, so this always gives the empty stream.
			return this.MatchRuleList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the current position and, through label 1, binds the rest of the
		/// list for each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchRuleHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through call label 1 with the frame from MatchRuleHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindWholeRuleSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z182313 to a segment atom from exp to the end of the list and returns the
			// frame.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts a compound with functor z182439, as MatchFunctorTail does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182439)) != null)
			{
				return MatchRuleEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only an empty argument list is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument matcher of entry 2. Exactly one argument is required, and it is bound to
		/// m82236, the same variable name entry 5 binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of entry 2, which delegates to ResolveQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ResolveQuery(env, globals);
		}
		/// <summary>
		/// Matches the value of m82236 against (m82502 a y), binding a to z182693 and y to z182291,
		/// and keeps the match only when the m82688 guard on y passes. SetRuleFlag then runs only
		/// when m82684 and m82704 are both FALSE, z182671(y) is FALSE, and
		/// m82600(m82388(z182701(m82702(y)), z182703)) is not FALSE. Every other case returns the
		/// empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m82236).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchRuleQuery(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The nested conditionals check these conditions left to right and stop at the
				// first that fails. SetRuleFlag sets m82684 to TRUE, so after it has run, every
				// later call that shares that m82684 fails the first check.
				return ((env.lookupVariable(SymbolCatalog.m82684).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env.lookupVariable(SymbolCatalog.m82704).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env.lookupVariable(SymbolCatalog.z182671).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.m82600).apply(env.lookupVariable(SymbolCatalog.m82388).apply(env.lookupVariable(SymbolCatalog.z182701).apply(env.lookupVariable(SymbolCatalog.m82702).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182703).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : this.SetRuleFlag(env, globals);
			}
			
			// No frame means no effect: the empty list is returned and m82684 is untouched.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Sets m82684 before calling z182697 with m82698 and z182699(m82700), so the flag is
		/// already TRUE during that call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetRuleFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.m82684, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z182697).apply(env.lookupVariable(SymbolCatalog.m82698).crossCons(env.lookupVariable(SymbolCatalog.z182699).apply(env.lookupVariable(SymbolCatalog.m82700).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts a compound with functor m82502, as MatchFirstOperand does, but with different
		/// argument rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82502)) != null)
			{
				return MatchRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs one argument for z182693 and then exactly one more for z182291, which
		/// FilterMatchResult then guards. Example: (a y) moves on to the guard, while (a) and (a y
		/// z) fail, and an empty list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is bound with no condition on its shape.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182693, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.FilterMatchResult(this.BindRuleVariable(exp.car, cframe, env, globals), env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps the match frame only when FetchMatches, run in an environment extended with that
		/// frame, gives a non-FALSE value. An empty result fails, and a single value is tested
		/// directly. A stream of several values is flatmapped through label 0, which drops each
		/// FALSE and yields the frame once for every other value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// A failed match is passed through at once, without running the guard.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// matchresult is adjoined directly as a Frame, because BindRuleVariable returns the
			// frame itself.
			result = this.FetchMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				
				// Single-value case: FALSE drops the match, and anything else keeps the frame.
				return result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : matchresult;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies m82688 to the z182291 bound by BindRuleVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m82688).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds exp to z182291 with no condition and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, exp));
			return cframe;
		}
		/// <summary>
		/// Argument matcher of entry 0. Exactly one argument is required, and it is bound to
		/// z182675.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182675, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of entry 0, which delegates to ProveGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ProveGoal(env, globals);
		}
		/// <summary>
		/// When the value of z182675 has type m82678, it is bound to m82676, and the result of
		/// MUtils.the_sexecuting for z182671 on it is returned. Unlike the other uses in this file,
		/// apply is not called on it. Any other value returns TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z182675).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!((result = this.MatchGoalType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182671, env.lookupVariable(SymbolCatalog.m82676));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// AMHelper.isType decides the match. On success the tested value itself is bound to
		/// m82676.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.m82678, expr, env, globals))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82676, expr));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		#pragma warning restore RCS1213
		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction. state holds the
		/// values captured when the continuation was created. Promise labels 7, 4 and 2 read only
		/// state, while function labels 6, 5, 3 and 1 take their frame from arg, which is each
		/// value of the stream being flatmapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 7 resumes the segment scan one element after the position saved in
				// state[0], keeping the saved start and frame.
				case 7:
					result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Label 6 binds the rest of the list after an element accepted by MatchList.
				case 6:
					result = this.BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 5 checks that exactly one argument follows the (z182499 x) head in the
				// m82512 form.
				case 5:
					result = this.MatchSecondEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 4 runs the deferred ColorConstantsName comparison with the saved
				// expression and frame.
				case 4:
					result = this.MatchGuardEquality((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 3 binds the second argument of the m82502 form to z182291.
				case 3:
					result = this.BindFirstOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 2 resumes the MatchRuleSegmentList scan one element further on.
				case 2:
					result = this.MatchRuleSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Label 1 binds the rest of the list after an element accepted by MatchRuleList.
				case 1:
					result = this.BindRuleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 0 is the per-value filter of FilterMatchResult: a FALSE value drops the
				// solution, and any other value yields the saved match frame in state[0].
				case 0:
					if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					break;
			}
			
			return result;
		}
		/// <summary>
		/// Selects the entry apply runs and is copied by getcopy; apply has a case for each value
		/// from 0 to 5.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment is passed to ClosureAtom and cid is stored. The globals argument is not
		/// kept, so apply uses the globals passed to each call.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs entry closureid: its matcher checks args, the resulting frame's head is adjoined to
		/// the captured env, and the entry body runs in that environment. The calls in this file
		/// pass null for exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch (this.closureid)
			{
				case 5:
					match = this.MatchSingleElement(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ApplyRuleBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					
					break;
				case 4:
					match = this.MatchPairFrame(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ProcessPairFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					
					break;
				case 2:
					match = this.MatchRuleFrame(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.RunRuleQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					
					break;
				case 3:
					// Entry 3 takes no arguments. An empty list is treated as a match with an
					// empty frame, and anything else counts as a mismatch.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.RunProgram(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					else
					{
						match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				case 1:
					match = this.MatchSingleFrame(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.CheckRuleGuard(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					
					break;
				case 0:
					match = this.MatchRuleGoal(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.RunGoalClause(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
					}
					
					break;
			}
			
			// A failed match leaves result null, so the value of exp decides the return:
			// SymbolCatalog.m82258 gives the empty stream, a SymbolAtom is returned itself, and
			// anything else raises OutOfTheLanguageException.
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.m82258)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		/// <summary>
		/// Makes a closure with the same entry id, bound to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
	}
}
