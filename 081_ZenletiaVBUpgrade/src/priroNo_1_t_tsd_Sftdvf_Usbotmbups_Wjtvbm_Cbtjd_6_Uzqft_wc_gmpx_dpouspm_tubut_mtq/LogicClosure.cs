/*
 * Matches Kablok s-expression argument lists against fixed shapes and turns each match into calls
 * on functions that are looked up in the closure's environment. LogicClosure.apply picks one of
 * four entry routines by closureid. Each routine either builds a Frame of bindings or returns
 * KStream.theEmptyStream when the shape does not fit, and apply then adjoins the frame to env and
 * builds the result from it. Searches that can yield several frames are written as streams: a
 * GenericInternalFunction passed to flatmap, or a GenericPromise passed to interleave, carries a
 * numeric label and a state array, and call switches on that label to resume the right step. Two
 * static slots are shared by every instance: InternalFunction.addjoinresult, written in call, and
 * VisualBasicTokens.CompoundSlot01, filled on first use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	using System;

	#region LogicClosure
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid and the environment captured by the
	/// ClosureAtom base. All match helpers return a Flowable, and KStream.theEmptyStream is the one
	/// value that means no match, so every caller compares against it by reference. A successful
	/// match returns the Frame itself, which callers cast back to Frame before adjoining it.
	/// </summary>
	[Serializable]
	public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the entry routine in apply. Ids 3, 2, 1 and 0 have branches; any other id
		/// reaches no branch at all. getcopy passes the id on, so a copied closure runs the same
		/// routine over a different environment.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid is kept here; env goes to the base class, where apply and the continuations in
		/// call read it back as this.env.
		/// </summary>
		public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the routine chosen by closureid on args. margs holds the frame stream from that
		/// routine's binding step; when it is not empty, its frame is adjoined to this.env and
		/// handed to the routine's builder. exp decides how success and failure come back: with
		/// CallXOperator every frame in margs is used and a failed match gives an empty stream,
		/// while with any other exp only the head frame is used and a failed match returns exp
		/// itself when it is a SymbolAtom, or throws otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a branch below assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Stays null for an unlisted id; the failure test after the switch depends on that.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable margs = null;
			// With an unlisted id margs stays null, which is not theEmptyStream, so the failure
			// block after the switch is skipped and apply returns null.
			switch (this.closureid)
			{
				// Expects args with exactly two items: the first is bound to ExprSymbol, and the
				// second must pass the CaseToMarker functor check with two operands bound to Exp1
				// and Exp2. The builder joins a GreaterOrEqual check against Exp1 with a
				// LessOrEqual check against Exp2.
				case 3:
					// EvaluateFirstOperand starts from an empty frame; it does not look at
					// this.env.
					margs = EvaluateFirstOperand(args, this.env, globals);
					// A match yields frames, and only an exact reference to theEmptyStream counts
					// as no match.
					if (margs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// For CallXOperator each frame in margs goes through label 29 in call,
						// which adjoins it and builds a result per frame. Otherwise only getHead()
						// is used, so any later frames in margs are dropped.
						if (exp != VbSymbolAtoms.CallXOperator)
							result = BuildAppendResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)margs.getHead()), globals);
						else
                            result = margs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] {globals}));
					}
					// Also reached when margs was empty; the failure block after the switch
					// handles that case.
					break;
				// Expects args with exactly two items: the first is bound to ExprSymbol, and the
				// second must pass the CaseIsMarker functor check with two parts bound to OpName
				// and CompareExp. EvaluateBody then picks a comparison from OpName.
				case 2:
					// Same shape as case 3, but the matched form is not bound as Range, because no
					// flatmap step follows EvaluateSecondOperand.
					margs = EvaluateSecondOperand(args, this.env, globals);
					if (margs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// CallXOperator again spreads the work over every frame, here through
						// label 27; any other exp uses only the head frame.
						if (exp != VbSymbolAtoms.CallXOperator)
							result = EvaluateBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)margs.getHead()), globals);
						else
							result = margs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] {globals}));
					}
					// Reached after both success and failure; the result is settled after the
					// switch.
					break;
				// Expects exactly two args, bound to ExprSymbol and CompareExp, and builds a
				// single Equal comparison from them. Unlike cases 3 and 2, it uses only the head
				// frame even when exp is CallXOperator.
				case 1:
					// BindPairOfArgs needs a length of exactly two; any other length gives
					// theEmptyStream.
					margs = BindPairOfArgs(args, this.env, globals);
					if (margs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ContinueWithEnv(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)margs.getHead()), globals);
						// Runs whether or not margs was empty; the if above governs only the
						// assignment.
						break;
				// Expects exactly two args, bound to ExprType and Cases, and returns a TRUE or
				// FALSE atom from EvaluateNegation. As in case 1, only the head frame is used,
				// whatever exp is.
				case 0:
					// Binding happens in a fresh frame; the outer scope comes in only when the
					// frame is adjoined to this.env.
					margs = BindOperandPair(args, this.env, globals);
					if (margs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EvaluateNegation(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)margs.getHead()), globals);
						// Runs whether or not margs was empty; the if above governs only the
						// assignment.
						break;
				// Any other closureid falls through with margs and result both left null.
				default:
					break;
			}
			// Entered only when the chosen routine returned theEmptyStream, that is when args did
			// not fit the expected shape.
			if (margs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A CallXOperator caller expects a stream, so a failed match becomes an empty
				// stream rather than an error.
				if (exp == VbSymbolAtoms.CallXOperator)
				{
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // For other callers a bare symbol is returned unchanged. For example, exp a
                    // SymbolAtom and args () under closureid 3 makes apply return exp itself.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        // The caller gets back the very object it passed in.
                        result = exp;
                    }
                    else
                    {
                        // Any exp that is neither CallXOperator nor a SymbolAtom, combined with a
                        // failed match, ends here.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
                    }
                }
			}
			// null when closureid had no branch; otherwise the built result or the failure value
			// chosen above.
			return result;
		}
		
		/// <summary>
		/// Checks that exp holds exactly two items. The first is bound to ExprSymbol in a new
		/// frame, and the second goes to EvaluateWithFrame together with that frame. Example: (x y)
		/// binds ExprSymbol to x and then matches y; (), (x) and (x y z) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Starts from PairFrame.nil; addBinding returns the extended frame, so the result
             // must be assigned back.
             Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

 			// An empty argument list fails at once, before anything is bound.
 			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             {
                 // exp.car is cast straight to Flowable, so the bound value is the unevaluated
                 // argument.
                 newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
             }
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			// After the first item is consumed exactly one must remain: a non-nil rest whose cdr
 			// is nil.
 			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return EvaluateWithFrame(exp.car, newFrame, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches exp against the CaseToMarker form, then through label 28 adds a Range binding
		/// holding exp itself to each frame the match produced. For case 3 the final frame holds
		/// ExprSymbol, Exp1, Exp2 and Range.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			// Either theEmptyStream or the frame from BindTwoOperands.
 			partialResult = MatchFunctorForm(exp, cframe, env, globals);
 			// exp, env and globals are stored in the state array in that order; label 28 in call
 			// reads them back at indices 0 to 2.
 			return partialResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Adds the whole matched expression as Range to the frame it is given. It is reached only
		/// through label 28, where cframe is the stream element being mapped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Range, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
 			return cframe;
		}
        
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with CaseToMarker returns a
        /// non-null value. That value is then treated as a Compound, and its cdr, the operands,
        /// goes to BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseToMarker)) != null)
 				return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands and binds them in order to Exp1 and Exp2. Example: (1 10)
		/// gives Exp1=1 and Exp2=10; one or three operands give theEmptyStream, and no partial
		/// frame escapes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Length() is compared as a whole, so both too few and too many operands are
             // rejected.
             if(exp.Length()==2)
             {
                                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exp1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
                                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exp2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
                 // Returns the Frame itself as a one-element Flowable; no stream wrapper is built.
                 return cframe;
             }
             else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the result for case 3. Each of two comparisons is built by applying
		/// TranslateComparations to a four-item list: the operator value, ExprSymbol's value, a
		/// bound operand, and the matching token atom. GreaterOrEqual with Exp1 comes first and
		/// LessOrEqual with Exp2 second, and AndOperator is applied to the list of both results.
		/// With ExprSymbol=x, Exp1=1 and Exp2=10, the two lists are (GreaterOrEqualOperator x 1
		/// GreaterOrEqualAtom) and (LessOrEqualOperator x 10 LessOrEqualAtom).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // C# evaluates the arguments left to right, so the GreaterOrEqual translation
                    // runs before the LessOrEqual one; every name used here must be bound in env
                    // or its lookup runs first.
                    return env.lookupVariable(VbSymbolAtoms.AndOperator).apply(env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.GreaterOrEqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Exp1).crossCons(VisualBasicTokens.GreaterOrEqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.LessOrEqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Exp2).crossCons(VisualBasicTokens.LessOrEqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same two-item check as EvaluateFirstOperand, but the second item goes to
		/// MatchSecondFunctorForm, which takes a CaseIsMarker form. Example: (x y) binds ExprSymbol
		/// to x and matches y; lists of any other length give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

 			// An empty argument list fails before anything is bound.
 			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             {
                 newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
             }
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			// Exactly one item must follow the first; more or fewer fail.
 			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return MatchSecondFunctorForm(exp.car, newFrame, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Accepts exp only when the CaseIsMarker functor check returns non-null, and passes that
        /// form's cdr to BindTwoSymbols.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseIsMarker)) != null)
 				return BindTwoSymbols(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two parts: the first is bound to OpName, which EvaluateBranches
		/// compares against operator tokens, and the second to CompareExp, the value to compare
		/// with. Any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Checks the whole length, so a form with three parts is rejected rather than cut
             // short.
             if(exp.Length()==2)
             {
                                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.OpName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
                                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                 exp = exp.cdr;
                 return cframe;
             }
             else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Adds no step of its own; it passes straight to EvaluateBranches, and label 27 also
		/// enters here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    return EvaluateBranches(env, globals);
		}
		
		/// <summary>
		/// Chooses the comparison from the first element of OpName by testing six tokens in a fixed
		/// order: AmpEqual, AmpNotEqual, AmpLessOrEqual, AmpGreaterOrEqual, AmpLessThan,
		/// AmpGreaterThan. Each hit applies TranslateComparations to the matching operator value,
		/// ExprSymbol, CompareExp and the matching token atom. Example: OpName AmpLessThanAtom
		/// fails the first four checks and builds (LessThanOperator x c LessThanAtom). A value
		/// matching none of the six goes to ForceAllSolutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // getHead() takes the first element of the bound value; only that element is
             // compared.
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.OpName).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// Each Check method returns the PairFrame.nil passed in, so adjoining its head adds no
 			// bindings; the env used below still holds the bindings from case 2.
 			if((matchResult = CheckFirstKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 					// AmpEqualAtom maps to EqualOperator with EqualAtom; CompareExp supplies the
 					// right-hand operand.
 					return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.EqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.EqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 				}
 			else
 				if((matchResult = CheckSecondKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 					{
 						env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 						// AmpNotEqualAtom maps to NotEqualOperator and NotEqualAtom.
 						return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.NotEqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.NotEqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 					}
 				else
 					if((matchResult = CheckThirdKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 						{
 							env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 							// AmpLessOrEqualAtom maps to LessOrEqualOperator and LessOrEqualAtom.
 							return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.LessOrEqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.LessOrEqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 						}
 					else
 						if((matchResult = CheckFourthKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 							{
 								env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 								// AmpGreaterOrEqualAtom maps to GreaterOrEqualOperator and
 								// GreaterOrEqualAtom.
 								return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.GreaterOrEqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.GreaterOrEqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 							}
 						else
 							if((matchResult = CheckFifthKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 								{
 									env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 									// AmpLessThanAtom maps to LessThanOperator and LessThanAtom.
 									return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.LessThanOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.LessThanAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 								}
 							else
 								if((matchResult = CheckSixthKeyword(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 									{
 										env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 										// AmpGreaterThanAtom maps to GreaterThanOperator and
 										// GreaterThanAtom; this is the last token tried.
 										return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.GreaterThanOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.GreaterThanAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
 									}
 								else
 									{
 										// No token matched, so an empty frame is adjoined in the
 										// same way as in the other branches before the fallback
 										// runs.
 										matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 										env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 										return ForceAllSolutions(env, globals);
 									}
		}
		
		/// <summary>
		/// Handles an OpName that matched none of the six tokens. It applies StringAppend to
		/// InvalidOperationNameMessageAtom and the OpName value, passes the text to
		/// ReportErrorToConsole, and then still returns an Equal comparison of ExprSymbol and
		/// CompareExp. The caller therefore always receives a comparison result, never a failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // The stream from the report is consumed with forceAllSolutions and then discarded;
             // only the comparison on the next line is returned.
             env.lookupVariable(VbSymbolAtoms.ReportErrorToConsole).apply(env.lookupVariable(VbSymbolAtoms.StringAppend).apply(VisualBasicTokens.InvalidOperationNameMessageAtom.crossCons(env.lookupVariable(VbSymbolAtoms.OpName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Same list as the AmpEqual branch of EvaluateBranches, so an unknown operator is
			// translated as Equal.
			return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.EqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.EqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Succeeds only when expr is equalp to AmpGreaterThanAtom, returning cframe unchanged; env
		/// and globals are not consulted. EvaluateBranches tries this check sixth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpGreaterThanAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Succeeds only for AmpLessThanAtom and returns cframe unchanged; it is the fifth check in
        /// EvaluateBranches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpLessThanAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Succeeds only for AmpGreaterOrEqualAtom and returns cframe unchanged; it is the fourth
        /// check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpGreaterOrEqualAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Succeeds only for AmpLessOrEqualAtom and returns cframe unchanged; it is the third
        /// check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpLessOrEqualAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Succeeds only for AmpNotEqualAtom and returns cframe unchanged; it is the second check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpNotEqualAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Succeeds only for AmpEqualAtom and returns cframe unchanged; it is the first check, so
        /// an equal token never reaches the later ones.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!expr.equalp(VisualBasicTokens.AmpEqualAtom))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Used by case 1. It binds exactly two args, the first to ExprSymbol and the second to
        /// CompareExp, in a new frame. Example: (x 5) gives ExprSymbol=x and CompareExp=5; any
        /// other length gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                if(exp.Length()==2)
                {
                                        newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                                        newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                    return newFrame;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the case 1 result, the same Equal comparison that EvaluateBranches builds for
		/// AmpEqualAtom, from the ExprSymbol and CompareExp that BindPairOfArgs bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    return env.lookupVariable(VbSymbolAtoms.TranslateComparations).apply(env.lookupVariable(VbSymbolAtoms.EqualOperator).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(VisualBasicTokens.EqualAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Used by case 0. It binds exactly two args, the first to ExprType and the second to
		/// Cases, in a new frame; any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                if(exp.Length()==2)
                {
                                        newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                                        newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                    return newFrame;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the TRUE or FALSE atom for case 0 from three tests in order. If GenerateCSharp
		/// is FALSE, the result is FALSE. If the IsEqual test with its follow-up chain ends in
		/// FALSE, the result is FALSE. Otherwise TRUE is returned when TypeSwitch over Cases is
		/// FALSE or when ForVisualStudio2017OrSuperior is FALSE. FALSE is returned when both are
		/// non-FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Checked first, so nothing else is looked up or applied when GenerateCSharp's head
             // is FALSE.
             if(env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			// UnresolvedType is applied to an empty list, and its result is compared with ExprType
 			// through IsEqual. Each value then passes through label 26, ReduceCondition, which can
 			// turn a FALSE into TRUE through the target-framework and Cases checks. Only the head
 			// of the resulting stream is tested.
 			if(env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.ExprType).crossCons(env.lookupVariable(VbSymbolAtoms.UnresolvedType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			// The ternary short-circuits: when TypeSwitch applied to (TRUE Cases) has a FALSE
 			// head, ForVisualStudio2017OrSuperior is never looked up. Example: TypeSwitch TRUE
 			// with ForVisualStudio2017OrSuperior FALSE gives switchCheck FALSE.
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable switchCheck = env.lookupVariable(VbSymbolAtoms.TypeSwitch).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolAtoms.ForVisualStudio2017OrSuperior);
 			// Inverts switchCheck: a FALSE head yields TRUE, and any other head yields FALSE.
 			return switchCheck.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Continuation label 26 for the IsEqual result. A symbolic value throws; a non-FALSE value
		/// passes through unchanged. A FALSE value gets a second chance: when
		/// TargetFrameworkAtLeast applied to (NetFiveAtom) is FALSE, CheckNegatedTerm decides. The
		/// outcome then goes through label 25. Example: IsEqual FALSE with the framework check
		/// FALSE and a matching Cases element gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Only concrete values can be reduced here; a symbolic value stops the whole
             // EvaluateNegation chain with UnknownErrorException.
             if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
             // The one-item list (NetFiveAtom) is built on first use and kept in a static slot
             // that ReduceNumericArg also reads.
             if(VisualBasicTokens.CompoundSlot01 == null)
                 VisualBasicTokens.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicTokens.NetFiveAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
             // belowTarget is the inverse of the framework check: TRUE exactly when
             // TargetFrameworkAtLeast returns a FALSE head.
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable belowTarget = env.lookupVariable(VbSymbolAtoms.TargetFrameworkAtLeast).apply(VisualBasicTokens.CompoundSlot01, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
             // When the framework check passed, belowTarget is FALSE and CheckNegatedTerm is not
             // run, so condition stays FALSE.
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = belowTarget.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : CheckNegatedTerm(env, globals);
             // condition is TRUE or FALSE here; label 25 passes TRUE on and gives FALSE a further
             // chance.
             return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] {env, globals}));
        }
					else
						return arg;
		}
		
		/// <summary>
		/// Returns TRUE when the Cases value is a SegmentAtom in which some element matches one of
		/// the forms tried by InterleaveFirst, and FALSE otherwise. Only whether a match exists
		/// matters; the frames found are dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedTerm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Only the first element of the Cases binding is examined.
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.Cases).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// Starts from an empty frame, so the S1 and S2 bindings made during the search stay
 			// local to it.
 			if((matchResult = MatchSegmentAtom(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 			{
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			}
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched; any other value gives theEmptyStream, which
		/// CheckNegatedTerm reports as FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the split search with both the current position and the segment start at the
		/// first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveSegments(exp, exp, cframe, env, globals);
		}
				
		/// <summary>
		/// Searches the list element by element for the first position where EvaluateChoice
		/// succeeds. S1 is bound to a SegmentAtom that starts at iseg and ends at the current exp.
		/// Example with (a b c): a is tried with S1 ending at (a b c); if it fails the end moves to
		/// (b c) and b is tried. A hit is interleaved with a promise, label 24, that resumes the
		/// search after that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // The frame before S1 is added; the promise carries it so a resumed search starts
             // clean.
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			// The SegmentAtom is created once per call and then changed in place by setEnd.
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			// The binding holds the same SegmentAtom object, so the setEnd calls below are visible
 			// through the frame without rebinding.
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// EvaluateChoice tests exp.car and then binds the rest as S2; theEmptyStream means
 				// this position failed.
 				if((partialResult = EvaluateChoice(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Later positions are produced lazily through label 24 and merged with this
 					// result by interleave instead of being appended after it.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					// On failure the current element moves into the S1 segment by advancing its
 					// end.
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached only after every position failed; with exp now nil, EvaluateChoice returns
 			// theEmptyStream.
 			return EvaluateChoice(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element with InterleaveFirst and, through label 23, binds the elements after
		/// it as S2 in each resulting frame; an empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return InterleaveFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both the segment start and the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveChoices(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return WrapSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to a SegmentAtom running from exp to the end of the list, and the bound frame
		/// is returned as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tries three element forms as interleaved alternatives: CheckWfeTerm first, then through
		/// label 22 the CaseMarker form of MatchAltFunctor, then through label 21 the CaseMarker
		/// form of EvaluateFunctorForm. Every alternative starts from the same frame, saved in
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Saved before any matching so each promised alternative begins from the frame as
             // given.
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			partialResult = CheckWfeTerm(exp, cframe, env, globals);
 			return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] {exp, environment, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 21 as the third alternative; it passes straight to
		/// EvaluateFunctorForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormRelation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return EvaluateFunctorForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached through label 22 as the second alternative; it passes straight to
		/// MatchAltFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return MatchAltFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts the CaseMarker functor form and searches its arguments with EvaluateFunctorBody;
		/// other forms give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
 				return EvaluateFunctorBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the search with both start and position at the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the CaseMarker arguments for a position where EvaluateGoal succeeds, binding
		/// the part before it to Exps1 as a SegmentAtom whose end advances with setEnd. A hit is
		/// interleaved with label 20, which resumes one element further on. The loop works like
		/// InterleaveSegments, with Exps1 in place of S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// EvaluateGoal both tests the element and requires a well-formed remainder, so a
 				// position can fail for either reason.
 				if((partialResult = EvaluateGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 20 restarts from state[0].cdr with the saved frame, so this element is
 					// never tried twice.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached only when every position failed; EvaluateGoal on nil returns theEmptyStream.
 			return EvaluateGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the element to be a VbConstantExpression whose query passes ConcatMatchResults,
		/// then hands the remainder to label 19, which splits it into Exps2 and a final Stat. An
		/// empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return ConcatMatchResults(BindVariableTerm(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both segment start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveRules(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the split of the remaining list at which BindRuleHead succeeds. Since BindRuleHead
		/// accepts only a one-element list, the only possible hit is the last element. Example: (p
		/// q r) fails at (p q r) and (q r), then succeeds at (r) with Exps2 covering p and q and
		/// Stat bound to r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRules(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// Before the last element is reached this returns theEmptyStream and the loop
 				// advances.
 				if((partialResult = BindRuleHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 18 resumes after the hit; since the hit was the last element, the
 					// resumed search starts at nil.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where BindRuleHead returns theEmptyStream.
 			return BindRuleHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds that element to Stat; nil or a longer list
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
				
		/// <summary>
		/// Keeps the frame from BindVariableTerm only if the query in ExtendWithRules allows it. An
		/// empty input stays empty. A singleton result that is Globals.FALSE drops the frame, and
		/// any other singleton keeps it. A longer result is mapped through label 17, which keeps
		/// the frame for each non-FALSE value and drops it for FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcatMatchResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // A failed BindVariableTerm skips the query entirely.
             if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable newmatchresult = null;
					// The frame is adjoined to env so the query can look up CSymbol.
					newmatchresult = ExtendWithRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					// Maps an empty query result to theEmptyStream again, which leaves the value
					// unchanged.
					if(newmatchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						newmatchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						if(newmatchresult.isSingletonStream())
							if(newmatchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							newmatchresult = matchresult;
							else
							newmatchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
							newmatchresult = newmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {matchresult}));
					// Either the original frame, theEmptyStream or a stream of frames from label
					// 17.
					return newmatchresult;
				}
		}
		
		/// <summary>
		/// Adds no step of its own; it runs QueryHasSolution on the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    return QueryHasSolution(env, globals);
		}
		
		/// <summary>
		/// Accepts exp only when AMHelper.isType reports it as a VbConstantExpression, and binds it
		/// to CSymbol; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbConstantExpression, exp, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;
			}
		}
		
		/// <summary>
		/// Applies ForceType to SwitchTypeGlobal and CSymbol and inspects the head of the result. A
		/// DotOperator form whose first argument is (IdOperator SharedFilesBridgeAtom) binds its
		/// second argument to XSymbol and is tested by TestRelationHolds. Any other value is bound
		/// whole to XSymbol and tested by TestSymbolAbsent. Either test is then inverted, so this
		/// returns TRUE exactly when the chosen test fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryHasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Only the head of ForceType's result is matched.
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(env.lookupVariable(VbSymbolAtoms.CSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// An empty PairFrame.nil is passed in, so XSymbol is the only binding this match can
 			// add.
 			if((matchResult = MatchHeadFunctor(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 			{
 				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 				// Inverts TestRelationHolds: a VbConstantExpression found through GetExprFromRes
 				// yields FALSE, which makes ConcatMatchResults drop the candidate frame.
 				return TestRelationHolds(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			}
 			else
 				if((matchResult = BindSymbol(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 					// Inverts TestSymbolAbsent: an RConstantExpression yields FALSE.
 					return TestSymbolAbsent(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 				}
 				else
 					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VisualBasicTokens.MatchCaseAtom);
		}
		
		/// <summary>
		/// TRUE when the XSymbol value is an RConstantExpression, FALSE otherwise; QueryHasSolution
		/// inverts the answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSymbolAbsent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Only the head of the XSymbol binding is checked.
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.XSymbol).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			if((matchResult = MatchSymbolType(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Returns cframe when expr is an RConstantExpression and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.RConstantExpression, expr, env, globals))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Binds expr to XSymbol without any check, which is why the other branch of
        /// QueryHasSolution catches every value the DotOperator branch rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
 			return cframe;
        }
        
        /// <summary>
        /// Applies the procedure built by MUtils.the_sexecuting for GetExprFromRes and
        /// FormatExpression to the XSymbol value, and returns TRUE when the head of the result is a
        /// VbConstantExpression and FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRelationHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetExprFromRes, env.lookupVariable(VbSymbolAtoms.FormatExpression)).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// A fresh empty frame is used because only the yes or no answer is needed.
 			if((matchResult = MatchSpecialType(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Returns cframe when expr is a VbConstantExpression and theEmptyStream otherwise; the
		/// same test as BindVariableTerm, without binding anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpecialType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbConstantExpression, expr, env, globals))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Accepts the DotOperator functor form and matches its arguments with MatchArgumentList;
        /// other forms give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DotOperator)) != null)
 				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument against (IdOperator SharedFilesBridgeAtom), then through
		/// label 16 requires exactly one more argument, which is bound to XSymbol. Example:
		/// arguments ((IdOperator SharedFilesBridgeAtom) v) bind XSymbol to v; a third argument
		/// makes the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return MatchFunctorArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds its element to XSymbol; reached through label
		/// 16 with the frame from the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// Accepts the IdOperator functor form and checks its arguments with MatchEmptyTail; other
		/// forms give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null)
 				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument, and that argument must be equalp to
		/// SharedFilesBridgeAtom; the frame is returned unchanged and nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VisualBasicTokens.SharedFilesBridgeAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts the CaseMarker functor form and searches its arguments with MatchAltArgs; it
		/// tests the same functor as EvaluateFunctorForm but matches a different shape of
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
 				return MatchAltArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both segment start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveAltSegments(exp, exp, cframe, env, globals);
		}
				
		/// <summary>
		/// Looks for a position whose element MatchAltTerm accepts, binding the part before it to
		/// Exps1. A hit is interleaved with label 15, which resumes one element later. The loop
		/// works like InterleaveGoals with a different element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAltSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// MatchAltTerm fails when the element is a VbConstantExpression or a bare
 				// DefaultMarker form, so the loop moves past such elements.
 				if((partialResult = MatchAltTerm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 15 continues from state[0].cdr with the saved frame.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where MatchAltTerm returns theEmptyStream.
 			return MatchAltTerm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds on an element only when MatchAltHead rejects it: a non-empty MatchAltHead
		/// result makes this alternative fail. After an accepted element the rest of the list must
		/// split into Exps2 and a final Stat. Example: (y s) with y neither a VbConstantExpression
		/// nor (DefaultMarker) binds Stat to s; (y) alone fails because nothing remains for Stat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The check is inverted: a match of the head makes this alternative fail.
				if(MatchAltHead(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// The accepted element is skipped; it gets no binding of its own.
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The remainder serves as both segment start and position for the Exps2 search.
			return InterleaveAltGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the split where BindAltSingle succeeds, which can only be the last element, with
		/// the elements before it bound to Exps2. Example: (p q) binds Exps2 to p and Stat to q; an
		/// empty remainder fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAltGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// Fails until a single element is left, so the loop walks the remainder to its
 				// end.
 				if((partialResult = BindAltSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 14 resumes after the hit; since the hit was the last element, the
 					// resumed search starts at nil.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where BindAltSingle returns theEmptyStream.
 			return BindAltSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds that element to Stat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// Tests an element two ways and interleaves the results: CheckAltType for a
		/// VbConstantExpression, and through label 13 the bare DefaultMarker form. MatchAltTerm
		/// only checks whether the combined result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			// Runs with the caller's frame; the promise keeps the same frame for the DefaultMarker
 			// test.
 			partialResult = CheckAltType(exp, cframe, env, globals);
 			return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {exp, environment, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 13; it passes straight to MatchAltFunctorForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return MatchAltFunctorForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns cframe when exp is a VbConstantExpression and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAltType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbConstantExpression, exp, env, globals))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					return cframe;
		}
		
		/// <summary>
		/// Accepts the DefaultMarker functor form only when CheckAltEmpty finds no arguments after
		/// the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker)) != null)
 				return CheckAltEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list, so a DefaultMarker form with any argument is
		/// rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAltEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					return cframe;
		}
		
		/// <summary>
		/// Accepts exp when WfeHelper.wfeCheckExpression returns non-null, and matches that whole
		/// value as a term list: the head must be the CaseToMarker or CaseIsMarker symbol, and the
		/// rest is walked by InterleaveTermSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
 				return MatchTermList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp), cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tests the first term with MatchTermPromise and hands the remaining terms to label 12; an
		/// empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return MatchTermPromise(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTermSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveTermList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining terms, passing the frame through PassThroughFrame for each one. A
		/// singleton result replaces the current frame and the walk continues. A result with
		/// several frames is mapped through label 11, which resumes the walk from the next term in
		/// each frame. At the end CheckTermsEnd returns the frame because exp is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			// The walk starts from the caller's frame and updates this copy, while the cframe
 			// argument is what CheckTermsEnd returns.
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// PassThroughFrame returns the frame as given, so each term is accepted as it
 				// stands.
 				if((partialResult = PassThroughFrame(exp.car, environment, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					exp = exp.cdr;
 					// Checked after advancing, so label 11 receives the list that starts after the
 					// term just passed.
 					if(partialResult.isSingletonStream())
						environment = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialResult.getHead());
					else
						return partialResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp, iseg, env, globals}));
 				}
 				else
 					return CheckTermsEnd(exp, cframe, env, globals);
 			}
 			// exp is nil here, so CheckTermsEnd returns the frame.
 			return CheckTermsEnd(exp, cframe, env, globals); 
		}
		
		/// <summary>
		/// Accepts every term and leaves the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the walk has used up the list, returning the frame; a non-nil exp
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return cframe;
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CheckTypedSymbolB, which looks for CaseToMarker, and through label 10
		/// CheckTypedSymbol, which looks for CaseIsMarker, and interleaves the two results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			partialResult = CheckTypedSymbolB(exp, cframe, env, globals);
 			return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {exp, environment, env, globals}));
		}
		
		/// <summary>
		/// Accepts exp when it equals CaseIsMarker, or when it is a typed expression whose inner
		/// expression equals CaseIsMarker; the frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // The && binds tighter than ||, so getExpression is called only when typedExpressionp
             // holds.
             if(!(exp.equalp(VbSymbolAtoms.CaseIsMarker) || exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseIsMarker)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					return cframe;
		}
		
		/// <summary>
		/// Same test as CheckTypedSymbol but for CaseToMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if( !(exp.equalp(VbSymbolAtoms.CaseToMarker) || exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseToMarker)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					return cframe;
		}
		
		/// <summary>
		/// Continuation label 25, applied to the value from ReduceCondition. A symbolic value
		/// throws, and a non-FALSE value is returned as it is. For FALSE, when
		/// TargetFrameworkAtLeast applied to (NetFiveAtom) is non-FALSE, EvaluateSuccessor decides
		/// and its answer goes through label 9. Example: framework at least NetFive and a Cases
		/// element matching a CaseMarker form give TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNumericArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // A symbolic value cannot be reduced, and UnknownErrorException ends the chain.
             if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
             // Shares the lazily built (NetFiveAtom) list with ReduceCondition.
             if(VisualBasicTokens.CompoundSlot01 == null)
                 VisualBasicTokens.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicTokens.NetFiveAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
             // Here the framework check is used without inversion, the reverse of ReduceCondition,
             // so at most one of CheckNegatedTerm and EvaluateSuccessor can turn a FALSE into TRUE
             // for a given framework answer.
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(VbSymbolAtoms.TargetFrameworkAtLeast).apply(VisualBasicTokens.CompoundSlot01, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : EvaluateSuccessor(env, globals);
             // Label 9 passes TRUE and FALSE through unchanged and throws on a symbolic value.
             return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {env, globals}));
        }
					else
						return arg;
		}
		
		/// <summary>
		/// Returns TRUE when the Cases value is a SegmentAtom in which some element matches
		/// MatchLiteralFunctor or MatchArgFunctor, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSuccessor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             // Only the first element of the Cases binding is examined.
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.Cases).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// Uses its own empty frame, so the S1, S2, Exps and Seq bindings made during the
 			// search go no further.
 			if((matchResult = MatchSegmentTerm(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 			{
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			}
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched; any other value gives theEmptyStream and so FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return InterleaveSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both segment start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveSegmentChain(exp, exp, cframe, env, globals);
		}
				
		/// <summary>
		/// The same split search as InterleaveSegments with InterleaveArgs as the element test. S1
		/// covers the elements before the current position, and a hit is interleaved with label 8,
		/// which resumes one element later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// InterleaveArgs tests exp.car and binds the rest as S2 through label 7.
 				if((partialResult = InterleaveArgs(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 8 carries the frame from before the S1 binding, so each resumed search
 					// builds its own segment.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where InterleaveArgs returns theEmptyStream.
 			return InterleaveArgs(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element with InterleaveFirstArg and, through label 7, binds the elements after
		/// it as S2; an empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return InterleaveFirstArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 7; it passes exp as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAppliedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to a SegmentAtom from exp to the end of the list and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tries two CaseMarker shapes as interleaved alternatives: MatchLiteralFunctor, where the
		/// first argument is an IsTypeMarker form, and through label 6 MatchArgFunctor, which
		/// mirrors EvaluateFunctorForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			partialResult = MatchLiteralFunctor(exp, cframe, env, globals);
 			return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, environment, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 6; it passes straight to MatchArgFunctorB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return MatchArgFunctorB(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts the CaseMarker form and searches its arguments with MatchArgTail; this mirrors
		/// EvaluateFunctorForm but leads to SolveArgQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
 				return MatchArgTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes exp as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveArgTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split search as InterleaveGoals: Exps1 covers the elements before the current
		/// position, MatchArgTerm tests the current one, and label 5 resumes after a hit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// A position fails either when the element is not accepted or when no final Stat
 				// can be split off after it.
 				if((partialResult = MatchArgTerm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					// Label 5 resumes from state[0].cdr with the saved frame.
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where MatchArgTerm returns theEmptyStream.
 			return MatchArgTerm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the element to CSymbol when it is a VbConstantExpression, filters the frame with
		/// ConcatArgResults, and sends the remainder to label 4 for the Exps2 and Stat split; an
		/// empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return ConcatArgResults(BindArgVariable(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 4; it passes exp as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return InterleaveArgHead(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the split where BindArgHead succeeds, which can only be the last element, with the
		/// elements before it bound to Exps2; label 3 resumes after a hit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Frame environment = cframe;
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
 			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
 			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
 			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 			{
 				// Fails until one element remains, so the loop runs to the last element.
 				if((partialResult = BindArgHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					return partialResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, iseg, environment, env, globals}));
 				}
 				else
 				{
 					exp = exp.cdr;
 					segment.setEnd(exp);
 				}
 			}
 			// Reached with exp nil, where BindArgHead returns theEmptyStream.
 			return BindArgHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds that element to Stat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// Same filter as ConcatMatchResults, with SolveArgQuery deciding and label 2 in place of
		/// label 17: a FALSE answer drops the frame and any other answer keeps it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcatArgResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable newmatchresult = null;
					// The frame is adjoined so that SolveArgQuery can look up CSymbol.
					newmatchresult = ExtendArgRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if(newmatchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						newmatchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						if(newmatchresult.isSingletonStream())
							if(newmatchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							newmatchresult = matchresult;
							else
							newmatchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
							newmatchresult = newmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {matchresult}));
					// Either the original frame, theEmptyStream or a stream of frames from label
					// 2.
					return newmatchresult;
				}
		}
		
		/// <summary>
		/// Adds no step of its own; it runs SolveArgQuery on the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendArgRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    return SolveArgQuery(env, globals);
		}
		
		/// <summary>
		/// Binds exp to CSymbol when AMHelper.isType reports a VbConstantExpression; otherwise
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbConstantExpression, exp, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;
			}
		}
		
		/// <summary>
		/// The same query as QueryHasSolution. The head of ForceType applied to SwitchTypeGlobal
		/// and CSymbol is matched against the DotOperator shape and checked with CheckArgFormHolds,
		/// or else bound whole to XSymbol and checked with CheckArgSatisfied. The chosen check is
		/// then inverted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveArgQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(env.lookupVariable(VbSymbolAtoms.CSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			// Starts from an empty frame, so XSymbol is the only binding this match can add.
 			if((matchResult = MatchArgFunctor2(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 			{
 				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 				// A VbConstantExpression found through GetExprFromRes yields FALSE, which drops
 				// the candidate frame in ConcatArgResults.
 				return CheckArgFormHolds(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			}
 			else
 				if((matchResult = BindArgSymbol(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				{
 					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()));
 					// An RConstantExpression bound to XSymbol yields FALSE.
 					return CheckArgSatisfied(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 				}
 				else
 					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VisualBasicTokens.MatchCaseAtom);
		}
		
		/// <summary>
		/// TRUE when the XSymbol value is an RConstantExpression, FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgSatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(VbSymbolAtoms.XSymbol).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			if((matchResult = MatchArgType(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Returns cframe when expr is an RConstantExpression and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.RConstantExpression, expr, env, globals))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Binds expr to XSymbol without any check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
 			return cframe;
        }
        
        /// <summary>
        /// Applies the procedure built by MUtils.the_sexecuting for GetExprFromRes and
        /// FormatExpression to XSymbol, and returns TRUE when the head of the result is a
        /// VbConstantExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgFormHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetExprFromRes, env.lookupVariable(VbSymbolAtoms.FormatExpression)).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
 			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 			if((matchResult = MatchArgFunctorCall(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 			else
 			{
 				matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 			}
		}
		
		/// <summary>
		/// Returns cframe when expr is a VbConstantExpression and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbConstantExpression, expr, env, globals))
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 			else
 				return cframe;
        }
        
        /// <summary>
        /// Accepts the DotOperator form and matches its arguments with InterleaveArgFunctors.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DotOperator)) != null)
 				return InterleaveArgFunctors(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the first argument to be (IdOperator SharedFilesBridgeAtom), then through label
		/// 1 exactly one more argument, which is bound to XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgFunctors(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return MatchArgLiteral(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds its element to XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// Accepts the IdOperator form and checks its arguments with MatchArgPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null)
 				return MatchArgPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a single argument equalp to SharedFilesBridgeAtom and returns the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VisualBasicTokens.SharedFilesBridgeAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts the CaseMarker form and checks its arguments with InterleaveLiterals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
 				return InterleaveLiterals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the first argument to match MatchLiteralOperand, then through label 0 binds all
		/// later arguments to Seq. Example: ((IsTypeMarker t) a b) binds Exps to (t) and Seq to (a
		/// b); an empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLiterals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 				return MatchLiteralOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
 			else
 				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 0; it passes exp as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return BindLiteralSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Seq to a SegmentAtom from exp to the end of the list; an empty remainder still
		/// yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Seq, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts the IsTypeMarker form and binds its arguments with MatchLiteralBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = null;
 			if((texp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IsTypeMarker)) != null)
 				return MatchLiteralBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)texp).cdr, cframe, env, globals);
 			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the IsTypeMarker arguments as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return BindLiteral(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Exps to a SegmentAtom over every IsTypeMarker argument and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Continuation label 9, the last step of the chain: it throws on a symbolic value and
		/// otherwise returns FALSE or the given value unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNotArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
             return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
					else
						return arg;
		}
		
		/// <summary>
		/// Resumes a suspended step: each label names a flatmap function or interleave promise
		/// created above, and state holds the values captured when it was made, read back in the
		/// same order. For flatmap labels arg is the current stream element, usually a Frame; for
		/// promise labels arg is not read. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Used by apply case 3 under CallXOperator: adjoins each frame to this.env and
				// builds the result.
				case 29:
					// The adjoined environment is stored in a static field on InternalFunction,
					// shared by every closure, and read back at once on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildAppendResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Adds the Range binding to each frame from MatchFunctorForm.
				case 28:
					result = BindExpressionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Used by apply case 2 under CallXOperator: adjoins each frame and runs
				// EvaluateBody.
				case 27:
					// Writes the same static field as label 29 and reads it at once.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = EvaluateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Reduces each IsEqual result from EvaluateNegation.
				case 26:
					result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				// Reduces each ReduceCondition result.
				case 25:
					result = ReduceNumericArg(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				// Resumes InterleaveSegments one element after the position that matched, using
				// the frame from before S1 was bound.
				case 24:
					result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Binds the elements after the tested one as S2.
				case 23:
					result = InterleaveChoices((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Second alternative of InterleaveFirst; the third, label 21, is queued with the
				// same state.
				case 22:
					result = EvaluateFormCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				// Third alternative of InterleaveFirst.
				case 21:
					result = EvaluateFormRelation((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Resumes InterleaveGoals after the matched position.
				case 20:
					result = InterleaveGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Splits the rest of a CaseMarker goal into Exps2 and Stat.
				case 19:
					result = ExpandGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes InterleaveRules after the matched position.
				case 18:
					result = InterleaveRules(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Keeps the frame stored in state[0] for a non-FALSE query value; returns
				// theEmptyStream directly for FALSE.
				case 17:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Binds the single remaining DotOperator argument to XSymbol.
				case 16:
					result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes InterleaveAltSegments after the matched position.
				case 15:
					result = InterleaveAltSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Resumes InterleaveAltGoals after the matched position.
				case 14:
					result = InterleaveAltGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Second test in MatchAltHead: the bare DefaultMarker form.
				case 13:
					result = MatchAltBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Walks the terms after the marker symbol.
				case 12:
					result = InterleaveTermSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continues the term walk from state[0] for each of several frames.
				case 11:
					result = InterleaveTermList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Second test in MatchTermPromise: CaseIsMarker.
				case 10:
					result = CheckTypedSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Last reduction step after ReduceNumericArg.
				case 9:
					result = ReduceNotArg(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				// Resumes InterleaveSegmentChain after the matched position.
				case 8:
					result = InterleaveSegmentChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Binds the elements after the tested one as S2.
				case 7:
					result = InterleaveAppliedArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Second alternative of InterleaveFirstArg.
				case 6:
					result = MatchArgFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Resumes InterleaveArgTail after the matched position.
				case 5:
					result = InterleaveArgTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Splits the rest into Exps2 and Stat.
				case 4:
					result = MatchArgHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes InterleaveArgHead after the matched position.
				case 3:
					result = InterleaveArgHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Same as label 17, for ConcatArgResults.
				case 2:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Binds the single remaining DotOperator argument to XSymbol for SolveArgQuery.
				case 1:
					result = BindArgSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Binds the arguments after the IsTypeMarker form to Seq.
				case 0:
					result = MatchLiteralHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			// null only for a label not listed above.
			return result;
		}
		
		/// <summary>
		/// Builds a new closure with the same closureid over the given env, so the copy runs the
		/// same routine in a different scope; globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LogicClosure(closureid, env, null);
		}
	}
	#endregion
}
