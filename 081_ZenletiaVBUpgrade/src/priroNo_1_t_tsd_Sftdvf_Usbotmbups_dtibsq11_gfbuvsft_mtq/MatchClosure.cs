/*
 * Four pattern-matching closures of the Kablok runtime, chosen by closureid, that apply runs on an
 * argument list. Id 0 takes no arguments and combines feature and target flags. Id 1 binds and
 * returns a Body argument. Id 2 tests one Value against Nothing. Id 3 finds an element of a
 * SeqKeyword form that the nested PatternMatcher accepts and the guards allow, then rebuilds the
 * form around that element. Matches travel as streams of Frames, and each lazy continuation is a
 * GenericInternalFunction or GenericPromise whose label and state array come back into call. With
 * exp equal to CallXOperator every solution is returned; otherwise only the head one is.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. The env handed to the ClosureAtom base
	/// is the environment that every candidate frame is adjoined to before variables are looked up.
	/// </summary>
	[System.Serializable]
	public class MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch of apply: 0, 1, 2 and 3 each have one. getcopy carries it into the
		/// copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Stores the behaviour id and passes env to the ClosureAtom base constructor.
		/// </summary>
		public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Continuation dispatcher. Each label matches a GenericInternalFunction or GenericPromise
		/// built in this class with the same number, and state holds the values captured there in
		/// the same order, so changing one side's array layout requires changing the other. arg is
		/// the stream element being continued, which is a Frame, a solution list or a guard value
		/// depending on the label.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expvalue=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guards;
			switch (label)
			{
				// Label 8 comes from the CallXOperator branch of closureid 3. The head Frame of
				// each solution is adjoined to the closure env, and the rebuilt form is produced
				// for it. state[0] is globals.
				case 8:
				    // The adjoined environment goes through the static
				    // InternalFunction.addjoinresult and is read back on the next line. That
				    // static slot is shared by every caller and is overwritten on each pass.
				    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					expvalue=DefineAllSolutions(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				  break;

				// Label 7 comes from EvaluateForms after the first argument passed as a scoped
				// name. It retries the remaining arguments (state[0].cdr) with IsScoped bound to
				// TRUE, in the frame that already holds ScopedName. state is {exp, env, globals}.
				case 7:
					expvalue=EvaluateAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				  break;

				// Label 6 comes from EvaluateAlternatives and runs the guards against the matched
				// frame; state is {env, globals}. The frame survives only if the guards yield a
				// non-FALSE value.
				case 6:
					guards=EvaluateGuards(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// No guard value means no solution for this frame.
					if (guards == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						expvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (guards.isSingletonStream())
					{
						// Single value: anything other than the FALSE object returns the frame
						// itself as the solution.
						if (!((object) guards == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {return arg;}
						expvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// Several guard values: each one is checked by label 5, which keeps the
						// frame once per non-FALSE value.
						return guards.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{arg}));
					}
				  break;

				// Label 5: arg is one guard value and state[0] is the frame it was computed for.
				// FALSE drops the frame; anything else yields it.
				case 5:
					if (!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {expvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				  break;

				// Label 4 is the promise from MatchSegmentList. It resumes the scan one element
				// past the position that matched. It restarts from the frame saved before S1 was
				// bound, so the old S1 binding is not carried over. state is {exp, iseg,
				// testframe, env, globals}.
				case 4:
					expvalue=MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				  break;

				// Label 3 comes from MatchEachElement: arg is a frame in which the element
				// matched. It binds S2 to the elements after that element; state[0] is exp.cdr.
				case 3:
					expvalue=BindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				  break;

				// Label 2 comes from MatchWithArgs: arg is a frame produced by the PatternMatcher.
				// It binds Stat to the element itself, which is state[0].
				case 2:
					expvalue=BindSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				  break;

				// Label 1 comes from FinishMatch: arg is one IsString result and state[0] is the
				// frame holding ScopedName. FALSE drops the frame; anything else yields it.
				case 1:
					if (!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {expvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				  break;

				// Label 0 comes from the CallXOperator branch of closureid 1. It adjoins each
				// solution's head Frame to env and returns its Body binding. state[0] is globals.
				// It shares the static addjoinresult slot with label 8.
				case 0:
				    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					expvalue=LookupMatchResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				  break;
			}

			return expvalue;
		}
		/// <summary>
		/// Runs the behaviour chosen by closureid on args. predicates holds the match stream. For
		/// ids 1 and 3, only its head frame is used unless exp is CallXOperator, in which case
		/// every solution is mapped through label 0 or label 8. An empty predicates stream falls
		/// through to the shared handling at the end.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expvalue=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicates=null;

			// Id 0 accepts only an empty argument list. PairFrame.nil then serves as an empty
			// frame, so the flag lookups in CheckSexecuting reach env.
			if (closureid == 0)
			{
			  if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			  {
				predicates=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				expvalue=CheckSexecuting(env.adjoin((Frame) predicates.getHead()), globals);
			  }
			  else
			  {
				// Any argument makes id 0 fail; the failure is reported through the empty-stream
				// handling below.
				predicates=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			  }
			}

			if (closureid == 1)
			{
			  // Binds Body to the chosen argument; see InterleaveMatches.
			  predicates=MatchSequence(args, env, globals);
			  if (!(predicates == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			  {
				// Without CallXOperator only the first solution's Body is returned. With it, the
				// whole stream is mapped through label 0.
				if (!(exp == ParserSymbols.CallXOperator)) {expvalue=LookupMatchResult(env.adjoin((Frame) predicates.getHead()), globals);} else {expvalue=predicates.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));}
			  }
			}

			if (closureid == 2)
			{
			  // Succeeds only for exactly one argument, which is bound as Value.
			  predicates=BindSingleElement(args, env, globals);
			  if (!(predicates == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			  {
			      // Returns TRUE when Value differs from Nothing() and FALSE when the two are
			      // equal. For example, args (x) with IsEqual(x, Nothing()) FALSE gives TRUE. This
			      // branch uses the head frame whatever exp is.
			      expvalue=CheckNotMatch(env.adjoin((Frame) predicates.getHead()), globals);
			  }
			}

			if (closureid == 3)
			{
			  // Searches the arguments for a matching element, binding IsScoped, S1, Stat, S2,
			  // VarName, VarType and Expr, plus ScopedName on the scoped path.
			  predicates=EvaluateExpression(args, env, globals);
			  if (!(predicates == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			  {
				// DefineAllSolutions builds the replacement form from those bindings, either for
				// the head frame or for every frame through label 8.
				if (!(exp == ParserSymbols.CallXOperator)) {expvalue=DefineAllSolutions(env.adjoin((Frame) predicates.getHead()), globals);} else {expvalue=predicates.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));}
			  }
			}

			// No match: with CallXOperator the caller gets an empty stream. Otherwise a SymbolAtom
			// exp is returned unchanged and any other exp raises OutOfTheLanguageException. For id
			// 0 this also covers a non-empty args list.
			if (predicates == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{expvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else
				{
					 if (exp is SymbolAtom) { expvalue=exp; } else {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
				}
			}

		    return expvalue;
		}

		/// <summary>
		/// Produces a closure with the same closureid bound to another environment; the id is the
		/// only field this class declares.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure(closureid,env,null);
		}
		/// <summary>
		/// Entry for closureid 3: starts the search with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		  return EvaluateForms(exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the argument list into two alternatives. If the first argument passes as a scoped
		/// name (EvaluateMatch), the rest is evaluated with IsScoped TRUE through label 7. That
		/// stream is interleaved with the unscoped alternative, where IsScoped is FALSE and the
		/// whole list is the body. Example: args (n e) with IsString(n) true gives the scoped
		/// branch on (e), while the unscoped branch fails because (n e) has two elements. Args (e)
		/// can only succeed unscoped, because nothing follows e.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultstream;
		  // Empty list: EvaluateAlternatives finds no body after the flag and returns the empty
		  // stream.
		  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==  exp)
		  {return EvaluateAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);}
		  // Binds ScopedName to the first argument and keeps the frame only where IsString accepts
		  // it.
		  resultstream = EvaluateMatch(exp.car, cframe, env, globals);
		  // Both alternatives are kept: interleave combines the scoped solutions with the unscoped
		  // ones.
		  if (resultstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {return resultstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals})).interleave(
		  						(Zenletia.Kablok.Runtime.evaluator.streams.Forzable) EvaluateAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));}
		  else { return EvaluateAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);}
		}
		/// <summary>
		/// Binds ScopedName to exp, then filters the frame through FinishMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return FinishMatch(BindExpression(exp, cframe, env, globals), env, globals);}
		/// <summary>
		/// exp is (flag . rest). Binds IsScoped to the flag, then requires rest to hold exactly one
		/// form, which EvaluateSingleExpression must match as a SeqKeyword form. Every resulting
		/// frame then passes through the guards at label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  // The flag is the TRUE or FALSE placed in front by EvaluateForms or by label 7.
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsScoped, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		  exp = exp.cdr;
		  // Zero forms or more than one remaining form: no solution.
		  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  return EvaluateSingleExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{env, globals}));
		}
		/// <summary>
		/// Guard for a matched declaration. Returns TRUE only when three checks all pass: VarName
		/// is not equal to UsingDefaultsTable.UnderscoreSeparator, VarUsedInCode reports it unused
		/// in the following elements S2, and VarUsedInCode reports it unused in the matched element
		/// Stat. Each failing step short-circuits to FALSE. Each test turns a non-FALSE head into
		/// FALSE and a FALSE head into TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuards(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDiscard;
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable notUsedInRest;
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		  // notDiscard is the negation of IsEqual(VarName, UnderscoreSeparator).
		  if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UsingDefaultsTable.UnderscoreSeparator).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {notDiscard = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else notDiscard = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		  if (notDiscard.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		  {
		    // Checked only after notDiscard holds: the variable must not appear in S2.
		    if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {notUsedInRest = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else notUsedInRest = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		    if (notUsedInRest.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		    {
		      // Last check: the variable must not appear in Stat either.
		      if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		    }
		    else result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		  }
		  else result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		  return result;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return MatchFunctorArguments(exp, cframe, env, globals);}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression reports its functor as SeqKeyword, and
		/// then scans that form's arguments (the cdr) for a matching element. Any other exp gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// A null result means the functor test failed. A non-null result replaces exp and is cast
		// to Compound below.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.SeqKeyword)) != null)
		{
			return MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
		  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the segment start and the current position both at the first
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return MatchSegmentList(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Lazily finds, in list order, each element that MatchEachElement accepts. iseg is where
		/// S1 starts. S1 is bound to a SegmentAtom whose end moves forward as elements fail, so it
		/// covers the elements before the match. The first success returns at once, interleaved
		/// with a promise (label 4) that continues after it. Example: in body (a b c) where only b
		/// matches, a fails and S1's end moves to (b c). Then b matches with S1 spanning a, Stat =
		/// b and S2 = (c). The promise then scans (c), finds nothing and ends.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  // This is the frame before S1 is bound. The label 4 promise restarts from it, so each
		  // restart binds a fresh S1.
		  Zenletia.Kablok.Runtime.evaluator.environments.Frame testframe = cframe;
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable applytest = null;

		  // Start and end are both at exp, so the prefix is empty.
		  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom snext = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

		  // The binding holds the snext object itself, so setEnd below changes the value of S1 in
		  // frames built from cframe.
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) snext));
		  while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		  {
		    // The method returns on the first element that yields frames, so snext is not moved
		    // any further for those frames.
		    if (!((applytest = MatchEachElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {return applytest.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, testframe, env, globals}));}

		    exp = exp.cdr;
		    // Extends S1 over the element that just failed.
		    snext.setEnd(exp);
		  }
		  // exp is nil here, so this yields the empty stream: no element matched.
		  return MatchEachElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches exp.car through MatchWithArgs and, for each resulting frame, binds S2 to exp.cdr
		/// through label 3. An empty list yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) {return MatchWithArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));}
		  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return BindRestSegment(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Binds S2 to a SegmentAtom running from exp to nil, that is, everything after the matched
		/// element. The updated frame is returned directly as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Runs MatchSchArgs with a one-entry SchMatcherFuncList holding a PatternMatcher. The
		/// resulting frames are flatmapped through a SchMatcherInternalFunction tagged with
		/// ParserSymbols.Sch, and then Stat is bound to exp on each frame through label 2. A
		/// separate PatternMatcher is built for each of the two lists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable failurecontinuation = null;
            failurecontinuation = (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.PatternMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.PatternMatcher(env), null), exp, env));
            return failurecontinuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds Stat to the matched element; the new frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		  return cframe;
		}
		/// <summary>
		/// Keeps matchresult only where IsString(ScopedName) gives a non-FALSE value. A stream of
		/// several results is mapped through label 1, which yields the frame once per accepted
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		  // A failed binding step passes straight through as empty.
		  if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  // Evaluated in env extended with the candidate frame, so ScopedName resolves to the new
		  // binding.
		  result = ApplyNilList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
		  if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		  }
		  else if (result.isSingletonStream())
		  {
		    // Identity comparison: a singleton that is the FALSE object rejects the frame.
		    if (!(result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {result = matchresult;} else {result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  }
		  else
		  {
		    // Several IsString results: each is checked by label 1.
		    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
		  }
		  return result;
		}
		/// <summary>
		/// Calls the IsString variable on the one-element list (ScopedName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNilList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds ScopedName to exp and returns the frame as the result Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		  return cframe;
		}
		/// <summary>
		/// Builds the output form for one solution. It first defines ScopedNameSegment in env as
		/// Segment() when IsScoped is FALSE and Segment(ScopedName) otherwise, and forces that
		/// result. It then calls DiscardVariables on ScopedNameSegment followed by SeqKeyword
		/// applied to S1, then CaretKeyword(Sch, EqualsKeyword(IdKeyword(separatorList), Expr)),
		/// then S2. The matched element Stat is therefore left out, and the new caret form takes
		/// its place between prefix and suffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ParserSymbols.ScopedNameSegment, env.lookupVariable(ParserSymbols.IsScoped).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		  // These lookups run after the definition above, so ScopedNameSegment resolves to the
		  // value just defined.
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable discardVariables = env.lookupVariable(ParserSymbols.DiscardVariables);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable scopedNameSegment = env.lookupVariable(ParserSymbols.ScopedNameSegment);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqKeyword = env.lookupVariable(ParserSymbols.SeqKeyword);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = env.lookupVariable(ParserSymbols.S1);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable caretKeyword = env.lookupVariable(ParserSymbols.CaretKeyword);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(ParserSymbols.Sch);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsKeyword = env.lookupVariable(ParserSymbols.EqualsKeyword);
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(ParserSymbols.IdKeyword);
		  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound separatorList;
		  // separatorList is built once as the one-element list (UnderscoreSeparator) and cached
		  // in the static UsingsCompoundSlot3, so later calls reuse the same Compound instance.
		  if (UsingDefaultsTable.UsingsCompoundSlot3 != null) {separatorList = UsingDefaultsTable.UsingsCompoundSlot3;} else
		  {
		    separatorList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UsingDefaultsTable.UnderscoreSeparator, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		    UsingDefaultsTable.UsingsCompoundSlot3 = separatorList;
		  }
		  // crossCons and crossAppend assemble the argument lists. Expr is the value bound by
		  // PatternMatcher, and S1 and S2 are the segments around the match.
		  return discardVariables.apply(scopedNameSegment.crossAppend(seqKeyword.apply(s1.crossAppend(caretKeyword.apply(sch.crossCons(equalsKeyword.apply(idKeyword.apply(separatorList, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for closureid 2: succeeds only for exactly one argument, binding Value to it in a
		/// fresh frame. Example: (x) binds Value = x, while () and (x y) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		  return cframe;
		}
		/// <summary>
		/// Negates IsEqual(Value, Nothing()). The result is TRUE when the value differs from what
		/// Nothing returns with no arguments, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Value).crossCons(env.lookupVariable(ParserSymbols.Nothing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Entry for closureid 1: starts from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		  return InterleaveMatches(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries two ways to pick Body. After PassThroughFrame, the first alternative treats
		/// exp.car as skipped and needs exactly one argument after it; the second needs the whole
		/// list to be one argument. The two are interleaved, so on that path args (x y) bind Body =
		/// y and args (x) bind Body = x. When the passed-through frame is the empty stream, only
		/// the whole-list alternative is tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultstream;
		  // No arguments: BindSingleMatch rejects nil, so the result is empty.
		  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==  exp)
		  {return BindSingleMatch(exp, cframe, env, globals);}
		  // Performs no test: the frame comes back unchanged, so exp.car is accepted whatever it
		  // is.
		  resultstream = PassThroughFrame(exp.car, cframe, env, globals);
		  if (resultstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {return BindSingleMatch(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultstream, env, globals).interleave(
		  						(Zenletia.Kablok.Runtime.evaluator.streams.Forzable) BindSingleMatch(exp, cframe, env, globals));}
		  else { return BindSingleMatch(exp, cframe, env, globals);}
		}
		/// <summary>
		/// Returns cframe without inspecting exp or adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return cframe;}
		/// <summary>
		/// Requires exp to hold exactly one element and binds Body to it; otherwise the result is
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		  return cframe;
		}
		/// <summary>
		/// Returns the Body binding visible in env; this is the closureid 1 result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return env.lookupVariable(ParserSymbols.Body);
		}
		/// <summary>
		/// Condition for closureid 0. It returns TRUE only when four things hold: the
		/// SwitchableFeatureManager reports the DiscardsFeatureOff feature as not on,
		/// GenerateCSharp and the following version flag are both non-FALSE, and Asp called with no
		/// arguments gives FALSE. Any failed test gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureNotOn;
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		  // the_sexecuting resolves IsFeatureOn against the manager variable, and the result is
		  // applied to (DiscardsFeatureOff). featureNotOn is its negation.
		  if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.DiscardsFeatureOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {featureNotOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else featureNotOn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		  // && stops at the first FALSE, so the flags are read only after the feature test passes.
		  if (featureNotOn.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
		      && env.lookupVariable(ParserSymbols.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
		      && env.lookupVariable(ParserSymbols.ForVisualStudio2017OrSuperior).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		  {
		    // Asp is called with an empty argument list and its result is negated.
		    if (env.lookupVariable(ParserSymbols.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		  }
		  else result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		  return result;
		}

	/// <summary>
	/// Element matcher that MatchWithArgs hands to MatchSchArgs. match accepts a declaration shaped
	/// VariableList(VariableKeyword(VarKeyword(name, InitValue(expr)), type)). Each functor is
	/// checked by wfeFunctorCheckExpression and each argument count is checked exactly. It binds
	/// VarName, Expr and VarType, and keeps the frame only when IsValidInitValue(Expr) is not
	/// FALSE. Failure at any level yields the empty stream.
	/// </summary>
	[System.Serializable]
	public class PatternMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
	{
		private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
		public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
		{
		env=e;
		}
		/// <summary>
		/// Entry point: the form's functor must be VariableList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.VariableList)) != null)
			{
				return MatchFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// The VariableList form must have exactly one argument, the VariableKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFormArguments(exp.car, cframe, env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Accepts the argument only when its functor is VariableKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.VariableKeyword)) != null)
			{
				return MatchEachPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Matches the VarKeyword form in first position, then binds the remaining argument as
		/// VarType through label 1. An empty argument list yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchPatternList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// exp is what follows the VarKeyword form. It must be exactly one element, which is bound
		/// as VarType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Accepts only a VarKeyword form and matches its arguments as a name and value pair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.VarKeyword)) != null)
			{
				return MatchPatternPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Binds VarName to the first argument. The remaining list must then hold exactly one
		/// element, the InitValue form. Example: (v InitValue(e)) binds VarName = v, while (v) and
		/// (v a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return MatchPatternTail(exp.car, cframe, env, globals);
			}
		/// <summary>
		/// The value must be an InitValue form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.InitValue)) != null)
			{
				return MatchPatternSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// InitValue must carry exactly one argument, which is bound as Expr and filtered by
		/// FinishPatternMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return FinishPatternMatch(BindPatternInput(exp.car, cframe, env, globals), env, globals);}
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Same filter shape as FinishMatch, but testing IsValidInitValue(Expr). Several results
		/// map through label 0, which yields the frame once per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishPatternMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// Evaluated with the candidate frame adjoined, so Expr resolves to the new binding.
			result = ApplyPatternLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// A singleton FALSE object rejects the frame; any other single value keeps it.
				if (!(result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {result = matchresult;} else {result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}
			else
			{
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
			}
			return result;
			}
		/// <summary>
		/// Calls IsValidInitValue on the one-element list (Expr).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsValidInitValue).apply(env.lookupVariable(ParserSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
		/// <summary>
		/// Binds Expr to the single argument of the InitValue form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
			}
		/// <summary>
		/// Continuation dispatcher for this matcher. Label 1 matches the GenericInternalFunction
		/// built in MatchEachPattern, and label 0 matches the one built in FinishPatternMatch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expvalue=null;
			switch (label)
			{
			   // Label 1: arg is the frame from the VarKeyword match, and state is {rest of the
			   // VariableKeyword arguments, env, globals}.
			   case 1:
				  expvalue = BindPatternVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				    break;

				// Label 0: arg is one IsValidInitValue result. FALSE drops the frame in state[0];
				// anything else yields it.
				case 0:
				  if (!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				  {
					  expvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];}
				      else
				  	{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

				    break;
			}
			return expvalue;
		}
		/// <summary>
		/// Called by the Sch matcher with an element and the current frame; bindings are added on
		/// top of cframe through addBinding.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFormEntry(exp, cframe, env, globals);
		}
	}

	}
}
