/*
 * Implements a closure whose behaviour is picked by closureid. apply first matches the argument
 * list against a pattern, which yields either a frame of bindings or the empty stream, and then
 * runs a fixed body in the closure environment extended by that frame. Ids 3 and 0 bind a single
 * argument and answer FALSE. Id 1 needs a one-argument form that passes a functor check and
 * answers TRUE, and id 2 needs a form that passes a different check and calls the predicate bound
 * to SqlCharTypePredicateSymbol. When exp is CallXOperatorSymbol, ids 1 and 2 map every match
 * through call instead. A failed match falls back on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
    [System.Serializable()]
	public class QuantifierClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the branch in apply and is carried over by getcopy. Only 0 to 3 have branches;
		/// any other value leaves both matches and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not stored. Only cid and env, through the base constructor, are
		/// kept, which is why getcopy can pass null for it.
		/// </summary>
		public QuantifierClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			
			// Each case runs a matcher that yields the empty stream on failure. On success, the
			// head of the match is cast to a Frame and adjoined to env before the body runs.
			switch (closureid)
			{
				case 3: 
					matches = BindFirstArgument(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
					}
					break;
				case 2: 
					matches = CheckFirstArgument(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// CallXOperatorSymbol as exp asks for every match rather than only the
						// head. flatmap hands each element to call with label 1, with globals
						// carried in the state array.
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							result = ApplyCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
						}
						else
						{
							result = matches.
								flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 1: 
					matches = BindFirstOfExpression(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Same split as id 2, but each match goes to call with label 0, which
						// answers TRUE per frame.
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							result = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
						}
						else
						{
							result = matches.
								flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				case 0: 
					matches = AdjoinFirstArgument(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReturnFalseAfterAdjoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
					}
					break;
			}
			// Runs only when the chosen matcher failed. A call through CallXOperatorSymbol yields
			// no results, and a plain SymbolAtom exp is returned unchanged. Any other exp,
			// including null, raises OutOfTheLanguageException.
			if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ReservedSymbols.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

        /// <summary>
        /// Succeeds only for exactly one argument. A list (a) yields a fresh frame binding XSymbol
        /// to a, while the empty list or (a b) yields the empty stream. The argument is cast to
        /// Flowable, so a non-Flowable element throws InvalidCastException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
		
		
		/// <summary>
		/// Body for id 3. env and globals are ignored, so the bindings only decide whether FALSE or
		/// the fallback in apply is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
        /// <summary>
        /// Uses the same one-argument rule as BindFirstArgument, but the single argument is handed
        /// on for a functor check against SqlLikeSymbol instead of being bound directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckFunctorThenBindRest(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// wfeFunctorCheckExpression returns null on rejection. A non-null result is cast to
			// Compound, and its cdr holds the operands that are bound next.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol);
			if (exp!=null)
			{
                return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }
		
        /// <summary>
        /// Binds TypeSymbol to the first operand and RefSymbol to the rest. For operands (t a b),
        /// TypeSymbol gets t and RefSymbol gets a segment over (a b). For (t), the segment covers
        /// the empty list. With no operands, the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The iseg parameter is not read. The segment runs from exp up to Compound.nil, covering
        /// all remaining operands, and the extended frame is returned as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
		
		/// <summary>
		/// Looks up the predicate bound to SqlCharTypePredicateSymbol and applies it to a list
		/// built by crossCons from the TypeSymbol value and nil, passing null as exp. Both names
		/// must resolve in env, so the frame from CheckFirstArgument, or an outer binding, has to
		/// be adjoined first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.
				lookupVariable(ReservedSymbols.SqlCharTypePredicateSymbol).
				apply(env.
				lookupVariable(ReservedSymbols.TypeSymbol).
				crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
        /// <summary>
        /// Uses the one-argument rule again. The argument must pass a functor check against
        /// SqlCharSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOfExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckFunctorAndBind(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// A null result means the functor check rejected the form. Otherwise the cdr of the
			// returned Compound is passed to BindSingleValue.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlCharSymbol);
			if (exp!=null)
			{
                return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }
		
        /// <summary>
        /// Requires exactly one operand after the functor. (n) binds NSymbol to n, while no operand
        /// or two operands fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.NSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
		
		
		/// <summary>
		/// Body for id 1, reached from apply directly or per frame through call with label 0. The
		/// environment is ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
        /// <summary>
        /// Matches the same way as BindFirstArgument: one argument bound to XSymbol in a new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
		
		
		/// <summary>
		/// Body for id 0. It returns FALSE whatever the adjoined frame holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseAfterAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Callback for the flatmap calls in apply. Label 1 serves id 2, label 0 serves id 1, and
		/// state[0] is the globals object packed there. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
				case 1: 
					// The extended environment is written to the static
					// InternalFunction.addjoinresult before use. That field therefore holds the
					// environment from the latest call and is shared by every caller.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Builds a fresh closure with the same closureid over the given environment. The null
		/// globals is harmless because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
            return new QuantifierClosureAtom(closureid, env, null);
		}
	}
}
