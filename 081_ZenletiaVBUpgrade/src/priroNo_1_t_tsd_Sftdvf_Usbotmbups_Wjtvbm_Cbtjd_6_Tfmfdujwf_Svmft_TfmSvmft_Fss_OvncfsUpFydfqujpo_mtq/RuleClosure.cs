
/*
 * Implements four rewrite rules, picked by an integer id, that match an argument list of
 * s-expressions against a pattern and build a rewritten expression from the variables bound while
 * matching. The closure's Match*Args methods bind an exception name from the first argument and
 * pass the second to a nested matcher: SequenceMatcher for if forms, SegmentMatcher for sequence
 * forms and TripleMatcher for comparison forms. Each matcher returns either frames of bindings or
 * KStream.theEmptyStream on failure. apply adjoins a matching frame onto the closure's environment
 * and calls a Convert method, which looks the bound variables and rewrite operators up in that
 * environment and applies them. When every solution is wanted, frames are flatmapped through
 * GenericInternalFunction or resumed through GenericPromise, which call back into the call methods
 * with integer labels that must match those methods' switch cases.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq
{
	/// <summary>
	/// A Scheme Closure.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0 matches a comparison, 1 a sequence, 2 an if form and 3 an
		/// elseif pair. The same numbers are reused as continuation labels when apply defers to
		/// call, so they must stay in step with both switches.
		/// </summary>
		public int closureid = 0;
		
        /// <summary>
        /// Class constructor of RuleClosure.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
        {
			// Only the id is kept here; env goes to the ClosureAtom base and globals is not
			// stored, which is why getcopy can pass null for it.
			closureid = cid;
        }
		
		/// <summary>
		/// Matches args against the pattern chosen by closureid. With a match, it either rewrites
		/// using the first matching frame or, when exp is the CallXOperatorSymbol object, returns a
		/// stream of rewrites over every matching frame. With no match, a symbol exp is returned as
		/// it is, the CallXOperatorSymbol marker yields the empty stream, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable schargsExpanded = null;
			// An id outside 0 to 3 matches no case and leaves schargsExpanded null rather than the
			// empty stream, so the fallback below is skipped and null is returned.
			switch (closureid)
			{
				// The elseif rule has no stream form: even under CallXOperatorSymbol it converts
				// only the first matching frame.
				case 3:
					schargsExpanded = MatchElseifArgs(args, this.env, globals);
					if (schargsExpanded != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return ConvertElseif(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargsExpanded.getHead()), globals);
					}
					break;
				case 2:
					schargsExpanded = MatchIfArgs(args, this.env, globals);
					if (schargsExpanded != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This is a reference comparison with the marker symbol object. Any other
						// exp asks for a single result, built from the head frame adjoined onto
						// the closure's environment.
						if (exp != ErrNumberSymbols.CallXOperatorSymbol)
						{
							return ConvertIf(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargsExpanded.getHead()), globals);
						}
						else
						{
							// Stream form: GenericInternalFunction carries label 2 and globals, so
							// each frame is routed back to call case 2 and converted with
							// ConvertIf. The labels passed here must equal the case numbers there.
							return schargsExpanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case 1:
					schargsExpanded = MatchSequenceArgs(args, this.env, globals);
					if (schargsExpanded != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ErrNumberSymbols.CallXOperatorSymbol)
						{
							return ConvertSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargsExpanded.getHead()), globals);
						}
						else
						{
							// Same stream form for the sequence rule, using label 1 and
							// ConvertSequence.
							return schargsExpanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 0:
					schargsExpanded = MatchComparationArgs(args, this.env, globals);
					if (schargsExpanded != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ErrNumberSymbols.CallXOperatorSymbol)
						{
							return ConvertComparation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargsExpanded.getHead()), globals);
						}
						else
						{
							// Same stream form for the comparison rule, using label 0 and
							// ConvertComparation.
							return schargsExpanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, globals));
						}
					}
					break;
			}
			// Reached only when a rule failed to match, or when the id was unknown. Empty-stream
			// identity is checked by reference, as in each case above.
			if (schargsExpanded == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ErrNumberSymbols.CallXOperatorSymbol)
				{
					// A stream request that matches nothing yields no solutions rather than an
					// error.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A bare symbol that no rule rewrites is handed back unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other unmatched expression is reported as outside the handled language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
	
        /// <summary>
        /// Returns the copy of this closure.
        /// </summary>
        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
			// Builds a fresh closure with the same rule id over the given environment. The
			// constructor does not use its globals argument.
			return new RuleClosure (closureid, env, null);
        }
	
		/// <summary>
		/// Matches an if form: the IfKeywordSymbol functor, an optional LineIfKeywordSymbol marker
		/// with no arguments, one comparison form with exactly three arguments, a then part and any
		/// number of else elements. It binds LineIf, Operator, ErrNumber, NumException, ThenCode
		/// and ElseCode, with ElseCode as a segment.
		/// </summary>
		[System.Serializable]
		public class SequenceMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}

			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// A null from wfeFunctorCheckExpression fails the match with the empty stream.
					// Otherwise the cdr of the returned compound is taken as the form's argument
					// list.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.IfKeywordSymbol)) != null)
			        {
			            return MatchIfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					return MatchLineIfOption(exp, cframe, env, globals);
			 }
			 /// <summary>
			 /// Handles the optional marker by prefixing the argument list with a flag that
			 /// MatchIfParts binds to LineIf. The flag is TRUE after the marker has been consumed
			 /// and FALSE when the arguments are read as they stand.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineIfOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// With no arguments the FALSE reading runs, but MatchIfParts then finds no
					// comparison and returns the empty stream, so an empty if never matches.
					if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			    {
			        return MatchIfParts(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			    }
			    else
			    {
					// Tests whether the first argument is the marker form with no arguments; a
					// success yields the frame unchanged.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = MatchLineIf(exp.car, cframe, env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Both readings are kept. Label 1 resumes in call with the marker dropped
						// and a TRUE flag, and its results are interleaved with the FALSE reading
						// that treats the first argument as the comparison. E.g. for (marker (cmp
						// op n ex) body e1), the TRUE reading binds ThenCode to body and ElseCode
						// to (e1), while the FALSE reading fails because marker is not a
						// comparison form.
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals))
						.interleave(MatchIfParts(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
					}
			        else
			        {
			            // The first argument is not the marker, so only the FALSE reading is
			            // tried.
			            return MatchIfParts(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
					}
				}
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					return MatchLineIfKeyword(exp, cframe, env, globals);
			 }
			 /// <summary>
			 /// Expects the flag list built by MatchLineIfOption. It binds the head to LineIf, then
			 /// requires the next element to be a comparison form and continues with label 0 over
			 /// whatever follows it.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.LineIfSymbol, exp.car));
			            exp = exp.cdr;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            // Each frame from the comparison match is extended by MatchThenCode on the
			            // elements after the comparison, through call case 0. exp.cdr is captured
			            // at this point because it is the remainder that call needs.
			            return (MatchComparation(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals)));
			        }
			        else
			        {
			            // Only the flag was present, with no comparison after it, so nothing
			            // matches.
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 /// <summary>
			 /// Binds the single element after the comparison to ThenCode. With nothing left, the
			 /// whole if form fails to match.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThenCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ThenCodeSymbol, exp.car));
			            exp = exp.cdr;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			        // Everything after the then part, possibly nothing, becomes the else segment,
			        // so this step cannot fail.
			        return BindElseCode(exp, exp, cframe, env, globals);
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElseCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// ElseCode is a SegmentAtom running from exp to the end of the list, so later
					// it is spliced with crossAppend rather than consed as one element. The
					// extended frame is returned as the single solution.
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ElseCodeSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Same functor check as MatchIf, this time for
					// ErrorNumberComparationKeywordSymbol.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.ErrorNumberComparationKeywordSymbol)) != null)
			        {
			            return MatchComparationArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Exactly three arguments are bound, in order, to Operator, ErrNumber and
					// NumException; any other count fails. The frame itself is returned as the one
					// solution.
					if (exp.Length() == 3)
			        {
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.OperatorSymbol, exp.car));
			            exp = exp.cdr;
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ErrNumberSymbol, exp.car));
			            exp = exp.cdr;
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.NumExceptionSymbol, exp.car));
			            exp = exp.cdr;
			            return cframe;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineIfKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Same functor check, for LineIfKeywordSymbol. The marker must then have no
					// arguments.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.LineIfKeywordSymbol)) != null)
			        {
			            return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Succeeds with the frame unchanged only for an empty argument list.
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            return cframe;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }

			 /// <summary>
			 /// Continuation entry for GenericInternalFunction. state holds the values given after
			 /// the label at construction, and arg is the frame produced by the previous step.
			 /// </summary>
			 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label)
				{
					case 1:
						// Label 1: state[0] is the original argument list, and its cdr drops the
						// marker. The TRUE flag records that the marker was present.
						result = MatchIfParts(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 0:
						// Label 0: state[0] is the list after the comparison, extended from the
						// comparison's frame.
						result = MatchThenCode((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
				}
				return result;
			}

			override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Entry point used through SchMatcherFuncList: the whole expression must be an if
				// form.
				return MatchIf(exp, cframe, env, globals);
			}

		}

		/// <summary>
		/// Succeeds without adding bindings, and only when AMHelper.isType accepts exp for
		/// RErrNumberSymbol. SegmentMatcher uses it to reject a candidate next statement.
		/// </summary>
		[System.Serializable]
		public class TypeMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TypeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ErrNumberSymbols.RErrNumberSymbol, exp, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			 }
		}

		/// <summary>
		/// Matches a sequence form whose statements contain an UpgradeTodo marker with exactly the
		/// ErrNumberCode and ErrNumberText arguments. The marker must be followed by at least one
		/// statement not of the RErrNumberSymbol type. It binds Statement1 to the statements before
		/// the marker, NextStat to the one after it and Statement2 to the rest.
		/// </summary>
		[System.Serializable]
		public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}

			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Same functor check, for SeqKeywordSymbol.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.SeqKeywordSymbol)) != null)
			        {
			            return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Starts the scan with the segment start and the current position both at the
					// first statement, so Statement1 begins empty.
					return MatchStatements(exp, exp, cframe, env, globals);
			 }
			 /// <summary>
			 /// Scans positions from exp for a marker. Statement1 is bound once to a SegmentAtom
			 /// from iseg to exp, and that same object's end is moved forward each time a position
			 /// fails, so the binding always covers the statements skipped so far.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Kept without the Statement1 binding so that a resumed scan binds a fresh
					// segment instead of sharing the one this call keeps extending.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
			 		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom starts = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.Statement1Symbol, starts));
					while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
						// Tries the marker at the current position; a failure is the empty stream,
						// compared by reference.
						result = MatchTodoAndRest(exp, cframe, env, globals);
						if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
							// The first match is returned interleaved with a GenericPromise.
							// Through call case 1, the promise restarts the scan one position
							// later with the original segment start and frame, so later marker
							// positions become further solutions.
							return result
							.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, oldCframe, env, globals));
                        }
                        else
                        {
							// No match at this position: advance, and widen Statement1 to end at
							// the new position.
							exp = exp.cdr;
							starts.setEnd(exp);
                        }
                    }
					// exp is empty here, so this returns the empty stream: no position matched.
					return MatchTodoAndRest(exp, cframe, env, globals);
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTodoAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            // The statement at the current position must be the marker. Each resulting
			            // frame goes to MatchNextStat through call case 0, with the statements
			            // after the marker.
			            return (MatchUpgradeTodo(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals)));
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 /// <summary>
			 /// Requires at least one statement after the marker, binds it to NextStat and binds
			 /// the remainder to Statement2.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextStat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			        {
			            // Negative test: the candidate is run through TypeMatcher the same way the
			            // closure's Match*Args run their matchers. Any solution means it is of the
			            // RErrNumberSymbol type, so the match fails.
			            if (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()
							.apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TypeMatcher(env), null),
							exp.car, cframe, env, globals)
							.flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ErrNumberSymbols.SchSymbol,
							new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TypeMatcher(env), null), exp.car, env))
							!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			            {
			                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			            }
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.NextStatSymbol, exp.car));
			            exp = exp.cdr;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			        // The statements after NextStat, possibly none, form Statement2.
			        return BindStatement2(exp, exp, cframe, env, globals);
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatement2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Statement2 is a segment to the end of the list, and the rebuilt sequence
					// splices it in with crossAppend.
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.Statement2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// Same functor check, for UpgradeTodoKeywordSymbol.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.UpgradeTodoKeywordSymbol)) != null)
			        {
			            return MatchUpgradeTodoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					// The marker must have exactly two arguments equal, by equalp, to
					// ErrNumberCode and ErrNumberText in that order. It adds no bindings.
					if (exp.Length() == 2)
			        {
			            if (!exp.car.equalp(MessageConstants.ErrNumberCode))
			            {
			                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			            }
			            exp = exp.cdr;
			            if (!exp.car.equalp(MessageConstants.ErrNumberText))
			            {
			                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			            }
			            exp = exp.cdr;
			            return cframe;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }

			 /// <summary>
			 /// Continuations for the scan. Label 1 is the GenericPromise resume: its state is exp,
			 /// iseg, oldCframe, env and globals, and it ignores arg. Label 0 receives the frame
			 /// from the marker match in arg.
			 /// </summary>
			 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label)
				{
					case 1:
						result = MatchStatements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
						break;
					case 0:
						result = MatchNextStat((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
				}
				return result;
			}

			override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Entry point: the whole expression must be a sequence form.
				return MatchSeq(exp, cframe, env, globals);
			}

		}

		/// <summary>
		/// Matches a comparison form with exactly three arguments, binding Operator, ErrNumber and
		/// NumException. It repeats SequenceMatcher's comparison methods for the comparison rule.
		/// </summary>
		[System.Serializable]
		public class TripleMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TripleMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.ErrorNumberComparationKeywordSymbol)) != null)
			        {
			            return MatchComparationArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 {
					if (exp.Length() == 3)
			        {
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.OperatorSymbol, exp.car));
			            exp = exp.cdr;
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ErrNumberSymbol, exp.car));
			            exp = exp.cdr;
			            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.NumExceptionSymbol, exp.car));
			            exp = exp.cdr;
			            return cframe;
			        }
			        else
			        {
			            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			 }

			 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Entry point: the whole expression must be a comparison form.
				return MatchComparation(exp, cframe, env, globals);
			}

		}

		/// <summary>
		/// Per-frame conversion for the stream form of apply. Labels 0, 1 and 2 equal the closureid
		/// values of the comparison, sequence and if rules. state[0] is the globals given to
		/// GenericInternalFunction, and the head of arg is the frame adjoined onto this closure's
		/// environment.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 2:
					// The adjoined environment is written to a static field of InternalFunction
					// before use, so that value is shared state rather than local to this call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
					= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ConvertIf(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
					= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ConvertSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
					= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ConvertComparation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}

        /// <summary>
        /// Comparison rewrite. It first defines ExceptionResultSymbol as MapErrNumberToException
        /// applied to the one-element list (NumException) and forces all its solutions. It then
        /// returns Caret applied to (Sch, GenerateNewErrNumberComparation(ExceptionResult,
        /// Operator, ErrNumber, NumException, ExceptionName)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertComparation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ErrNumberSymbols.ExceptionResultSymbol, env.lookupVariable(ErrNumberSymbols.MapErrNumberToExceptionSymbol).apply(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals))).forceAllSolutions();
        	// Reads ExceptionResultSymbol, defined by the statement just above, so the two
        	// statements cannot be swapped. Argument lists are built with nested crossCons calls
        	// ending in Compound.nil.
        	return env.lookupVariable(ErrNumberSymbols.CaretSymbol).apply(env.lookupVariable(ErrNumberSymbols.SchSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.GenerateNewErrNumberComparationSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			
        }


        /// <summary>
        /// Sequence rewrite: the sequence form is rebuilt without the UpgradeTodo marker, wrapped
        /// as Caret(Sch, ...) and passed with ExceptionName to ChangeErrNumberComparation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	
        	// The segments Statement1 and Statement2 are spliced with crossAppend, while the
        	// single NextStat is consed between them. E.g. statements (a marker b c) give
        	// Statement1 (a), NextStat b and Statement2 (c), and the rebuilt list is a b c.
        	return env.lookupVariable(ErrNumberSymbols.ChangeErrNumberComparationSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.CaretSymbol).apply(env.lookupVariable(ErrNumberSymbols.SchSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.SeqKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.Statement1Symbol).crossAppend(env.lookupVariable(ErrNumberSymbols.NextStatSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.Statement2Symbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			
        }


        /// <summary>
        /// Rule 0 pattern: exactly two arguments. The first is an exception name bound to
        /// ExceptionName, and the second is a comparison form matched by TripleMatcher, starting
        /// from that one-binding frame. The three Match*Args methods that follow differ only in the
        /// matcher they use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.evaluator.environments.Frame result238 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	// An empty argument list fails at once.
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		result238 = result238.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ExceptionNameSymbol, exp.car));
        		exp = exp.cdr;
        	}
        	else
        	{
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
        	// After the name exactly one element must remain, so one argument or three or more
        	// arguments fail.
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		// The same single-matcher list is given both to MatchSchArgs and to the
        		// SchMatcherInternalFunction, keyed on SchSymbol, that its results are flatmapped
        		// through. The resulting frames are what apply adjoins.
        		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
        			new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TripleMatcher(env), null),
        		    exp.car, result238, env, globals).flatmap(
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ErrNumberSymbols.SchSymbol,
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TripleMatcher(env), null), exp.car, env));
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Rule 1 pattern: an exception name plus a sequence form matched by SegmentMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.evaluator.environments.Frame result240 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		result240 = result240.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ExceptionNameSymbol, exp.car));
        		exp = exp.cdr;
        	}
        	else
        	{
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
        			new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SegmentMatcher(env), null),
        		    exp.car, result240, env, globals).flatmap(
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ErrNumberSymbols.SchSymbol,
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SegmentMatcher(env), null), exp.car, env));
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Rule 2 pattern: an exception name plus an if form matched by SequenceMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.evaluator.environments.Frame result241 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		result241 = result241.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ExceptionNameSymbol, exp.car));
        		exp = exp.cdr;
        	}
        	else
        	{
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
        	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        	{
        		return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
        			new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SequenceMatcher(env), null),
        		    exp.car, result241, env, globals).flatmap(
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ErrNumberSymbols.SchSymbol,
        		    new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SequenceMatcher(env), null), exp.car, env));
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// If rewrite; all of the work is done in ConvertIfStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertIf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	
        	return ConvertIfStatement(env, globals);
			
        }


        /// <summary>
        /// First applies ConvertComparationCode to (ExceptionName, rebuilt comparison, ThenCode)
        /// and keeps its first result. If that result is an Epair form with two arguments, its
        /// parts supply a new condition and then part; otherwise the original comparison and then
        /// part are kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertIfStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	
        	// The comparison is rebuilt by applying the value of
        	// ErrorNumberComparationKeywordSymbol to (Operator, ErrNumber, NumException). getHead
        	// keeps only the first solution.
        	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp schargexps = env.lookupVariable(ErrNumberSymbols.ConvertComparationCodeSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ErrorNumberComparationKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.ThenCodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable schargexpsExpanded = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame instance760 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchEpair starts from an empty frame, so the adjoined frame holds only CompResult
			// and CodeResult.
			if ((schargexpsExpanded = MatchEpair(schargexps, instance760, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargexpsExpanded.getHead());
				
				// Epair case. The if is rebuilt from a prefix chosen by LineIf, which is an empty
				// Segment call when LineIf is FALSE and a LineIfKeyword call otherwise.
				// CompResult, CodeResult and the spliced result of ChangeComparationElseifs on
				// (ExceptionName followed by the else elements) follow the prefix. Everything is
				// wrapped in Caret(Sch, ...) inside ChangeErrNumberComparation with ExceptionName.
				return env.lookupVariable(ErrNumberSymbols.ChangeErrNumberComparationSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.CaretSymbol).apply(env.lookupVariable(ErrNumberSymbols.SchSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.IfKeywordSymbol).apply((env.lookupVariable(ErrNumberSymbols.LineIfSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ErrNumberSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ErrNumberSymbols.LineIfKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(ErrNumberSymbols.CompResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.CodeResultSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ChangeComparationElseifsSymbol).apply(env.lookupVariable(ErrNumberSymbols.ExceptionNameSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ElseCodeSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			}
			else
			{
				// No Epair: an empty frame is adjoined, and the outer ChangeErrNumberComparation
				// wrapper is not applied.
				schargexpsExpanded = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schargexpsExpanded.getHead());
				
			// Rebuilds the if with the same LineIf-dependent prefix, the original comparison,
			// ThenCode and the else elements spliced in unchanged, wrapped only in Caret(Sch,
			// ...).
			return env.lookupVariable(ErrNumberSymbols.CaretSymbol).apply(env.lookupVariable(ErrNumberSymbols.SchSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.IfKeywordSymbol).apply((env.lookupVariable(ErrNumberSymbols.LineIfSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ErrNumberSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ErrNumberSymbols.LineIfKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(ErrNumberSymbols.ErrorNumberComparationKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.ThenCodeSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.ElseCodeSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			}
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	// Same functor check, for EpairSymbol.
        	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.EpairSymbol)) != null)
            {
                return MatchEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	// Exactly two arguments are bound, in order, to CompResult and CodeResult; any other
        	// count fails.
        	if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.CompResultSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.CodeResultSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertElseif(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	
        	// Elseif rewrite: the result is the match's second argument, returned unchanged from
        	// its ElseifEpairSymbol binding.
        	return env.lookupVariable(ErrNumberSymbols.ElseifEpairSymbol);
			
        }


        /// <summary>
        /// Rule 3 pattern: exactly two arguments, taken as they are without a nested matcher. The
        /// first is bound to ExceptionName and the second to ElseifEpairSymbol, giving one frame or
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseifArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.evaluator.environments.Frame result242 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (exp.Length() == 2)
            {
                result242 = result242.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ExceptionNameSymbol, exp.car));
                exp = exp.cdr;
                result242 = result242.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ErrNumberSymbols.ElseifEpairSymbol, exp.car));
                exp = exp.cdr;
                return result242;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

	}
}
