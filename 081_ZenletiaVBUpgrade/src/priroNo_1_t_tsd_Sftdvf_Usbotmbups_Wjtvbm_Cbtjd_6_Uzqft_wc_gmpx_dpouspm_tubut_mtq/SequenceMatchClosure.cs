/*
 * Defines a statement type (SegmentPatternConstructor) that matches a statement form and a family
 * of closures (SequenceMatchClosure) that rewrite the form's statement list. match binds the first
 * element to TestExpression and the remaining elements, as one segment, to Exps, provided the
 * CaseMarker check accepts none of them. execbody registers SequenceMatchClosure instances under
 * GetStr, Lprint and ProcessStmt, and resets TypeSymbol and TheExpr to nil. Through ProcessStmt,
 * id 3 splits a statement list into head and rest and recurses on the rest; id 2 ends the
 * recursion on an empty list. Where a match yields several frames, work resumes through
 * call(label, state, arg), and state holds the saved arguments.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{

	/// <summary>
	/// One closure class serves four behaviours, chosen by closureid in apply; the helper methods
	/// below are the bodies of those behaviours.
	/// </summary>
	[System.Serializable()]
	public class SequenceMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Frame builder for closure 3: succeeds only on a non-empty argument list, binding
		/// StmtSymbol to the first argument and RestSymbol to the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StmtSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty argument list gives no frame, which apply treats as a failed match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp has already been advanced past the head, so both arguments point at the first
			// remaining statement.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Builds the segment from exp up to nil, so RestSymbol covers every remaining element; for
		/// (s1 s2 s3) after the head, Rest covers (s2 s3), and for a one-element list it is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Runs in an environment that already holds StmtSymbol and RestSymbol from MatchHead, and
		/// copies the type and expression values into the switch variables before building the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forcing the stream returned by each setVariable makes the two assignments happen
			// here, before the result expression below reads the environment.
			env.setVariable(VbSymbolAtoms.SwitchTypeGlobal, env.lookupVariable(VbSymbolAtoms.TypeSymbol)).forceAllSolutions();
			env.setVariable(VbSymbolAtoms.SwitchExpr, env.lookupVariable(VbSymbolAtoms.TheExpr)).forceAllSolutions();
			// Builds an argument list whose head is ToResArrow applied to the single statement and
			// whose tail is ProcessStmt applied to the Rest statements, then applies SegmentSymbol
			// to it; ProcessStmt on Rest is the recursive step down the list.
			return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StmtSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ProcessStmt).apply(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Base case of the ProcessStmt recursion: an empty list becomes SegmentSymbol applied to
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyInput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Body of closure 1 (registered as Lprint): with no arguments it yields the SelectCaseAtom
		/// token, ignoring env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.SelectCaseAtom;
		}
		
		/// <summary>
		/// Body of closure 0 (registered as GetStr): with no arguments it yields the
		/// BlankPlaceholderAtom token.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}
		
		/// <summary>
		/// Continuation for the flatmap in apply case 3: each frame produced by MatchHead arrives
		/// as arg, and state[0] holds the globals saved there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label) {
				case 0 : 
					// The frame is adjoined to the closure's own env, and the resulting
					// environment passes through the shared addjoinresult field before
					// ComposeResult uses it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
					res = ComposeResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return res;
		}
		
		
		/// <summary>
		/// Selects which behaviour apply runs: 0, 1 and 2 accept only an empty argument list, and 3
		/// accepts only a non-empty one.
		/// </summary>
		public int closureid = 0;

		
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals when they run.
		/// </summary>
		public SequenceMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}

		
		/// <summary>
		/// Each case sets frame to a match result, or to the empty stream on failure, and sets res
		/// only on success; the block after the switch turns a failure into a result based on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid) {
				case 3 : 
					frame = MatchHead(args, env, globals);
					// On a matched frame, the kind of call decides how the result is produced.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// For any exp other than CallXOperator, only the first frame from
						// MatchHead is used.
						if (exp != VbSymbolAtoms.CallXOperator)
						{
							res = ComposeResult(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame),globals);
						}
						else
						{
							// With CallXOperator, every frame in the stream is mapped through call
							// label 0, so all alternatives contribute results.
							res = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
						}
					}
					break;
				case 2 : 
					// Closure 2 matches only an empty list and then adjoins an empty frame,
					// because there are no variables to bind.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ApplyToEmptyInput(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Closure 1 has the same empty-list shape as closure 2 but returns a fixed token.
				case 1 : 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ReturnFirstOutcome(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Closure 0 has the same empty-list shape and returns the other fixed token.
				case 0 : 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ReturnSecondOutcome(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Failure handling: for a CallXOperator call, failure is an empty stream, so the
			// caller simply gets no solutions.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == VbSymbolAtoms.CallXOperator)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is returned unchanged as the result of a failed application.
					res = exp;
				}
				else
				{
					// Any other exp on a failed match is rejected with OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		
		/// <summary>
		/// The copy keeps the behaviour id but binds to the supplied environment; globals is passed
		/// as null, which the constructor ignores anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceMatchClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Statement type whose match checks a whole form and whose execbody installs the statement's
	/// methods and default variables.
	/// </summary>
	[System.Serializable()]
	public class SegmentPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Creates the constructor and binds it to functor in env; the constructor also binds
		/// itself under PredefinedStatement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Method registration runs only while env reports itself uninitialized; ProcessStmt
			// gets both closure 2 (empty list) and closure 3 (non-empty list), so either list
			// shape has a handler.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolAtoms.GetStr, new SequenceMatchClosure(0, env, globals)); env.defineMethod(VbSymbolAtoms.Lprint, new SequenceMatchClosure(1, env, globals)); env.defineMethod(VbSymbolAtoms.ProcessStmt, new SequenceMatchClosure(2, env, globals)); env.defineMethod(VbSymbolAtoms.ProcessStmt, new SequenceMatchClosure(3, env, globals)); env.defineMethod(VbSymbolAtoms.ToRes, new ExecutionClosure(0, env, globals));
			}
			// Runs on every execbody call, so TypeSymbol and TheExpr start as nil; ComposeResult
			// later copies them into the switch variables.
			env.defineVariable(VbSymbolAtoms.TypeSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(VbSymbolAtoms.TheExpr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}

		
		
		/// <summary>
		/// An empty form fails at once; otherwise the first element becomes TestExpression and the
		/// rest must pass MatchSegmentSequence.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.TestExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements, checking each against the frame aux, which carries no Exps
		/// binding, while the returned frame cframe carries Exps bound to the segment from iseg to
		/// the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxcframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aux = cframe;
			// The segment starts empty (start and end both at exp) and grows as elements are
			// accepted.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Every element must be accepted; the first element that is not accepted ends the
				// walk.
				if ((auxcframe = MatchElement(exp.car, aux, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (auxcframe.isSingletonStream())
					{
						aux = auxcframe.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
					}
					else
					{
						// Several frames for an element split the search: each frame resumes the
						// walk through call label 1 at the next element, with iseg kept as the
						// segment start.
						return auxcframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is still non-empty here, so FinishMatch fails and the whole form is
					// rejected.
					return FinishMatch(exp, cframe, env, globals);
				}
				// Moves the segment end past the accepted element; for (a b), Exps covers (a)
				// after one pass and (a b) after two.
				segatom.setEnd(exp);
			}
			return FinishMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverted test: the element is accepted, and the frame returned unchanged, only when
		/// MatchSingleExpression finds no match for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchSingleExpression(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper returns non-null only when it accepts the element against CaseMarker, and
			// then the element's cdr (its arguments) is matched further.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
			{
				return MatchByBindingState(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByBindingState(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If RestSymbol is already bound, the arguments must repeat that segment exactly;
			// otherwise a new segment is bound.
			if (cframe.getValue(VbSymbolAtoms.RestSymbol) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentRepeat(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds RestSymbol to a segment starting at iseg; inside the loop exp is never nil, so the
		/// end check fails and the segment end moves forward until the input runs out, leaving Rest
		/// covering every argument; for (x y), Rest covers (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aux = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxcframe = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A successful end check would yield this frame first and then, lazily through
				// call label 0, a match one element further on.
				if ((auxcframe = CheckEndOfInput(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return auxcframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, aux, env, globals}));
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			return CheckEndOfInput(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound es = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bs = null;
			// Only a SegmentAtom is a valid RestSymbol binding; any other value raises the #3055
			// error.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t = cframe.getBinding(VbSymbolAtoms.RestSymbol).firstValue();
			if (t is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom o = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) t; es = o.getEnd(); bs = o.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Compares the bound segment element by element with exp until the segment end is
			// reached; for Rest covering (a b), input (a) fails by running out, and (a c) fails at
			// c.
			while (bs != es)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(bs.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				bs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) bs.cdr);
				exp = exp.cdr;
			}
			// Every bound element matched; the match holds only if the input is also exhausted, so
			// (a b c) against (a b) fails.
			return FinishBoundMatch(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only at the end of the input, returning the frame that already holds the
		/// RestSymbol binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes a split search: label 1 continues the sequence walk with the alternative frame
		/// in arg, and label 0 retries the segment one element further from the saved frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label) {
				case 1 : 
					res = MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 0 : 
					res = MatchSegmentRepeat(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return res;
		}
		
		/// <summary>
		/// The SwitchMarker passed to the base constructor is this type's functor, and type is
		/// PredefinedStatement.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):
			base(VbSymbolAtoms.SwitchMarker)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			// Binding this instance under PredefinedStatement in e happens on every construction,
			// in addition to any functor binding done by DefineConstructor.
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	}
}
