/*
 * Rewrites expressions by four pattern rules, chosen by closureid, each matched against the single
 * argument that apply receives. A chain of matcher methods checks the argument's shape and yields
 * a stream of frames, which is empty on failure. Each frame holds bindings for X or Expr, and the
 * rule's result is looked up or built in env adjoined with a frame. Steps that must run after a
 * match, or as a lazy alternative to one, are packed into GenericInternalFunction or
 * GenericPromise objects with a numeric label and a state array; the stream later calls back into
 * call, which dispatches on that label. With CallxOperator as exp, apply returns results for every
 * matching frame; otherwise it uses the first frame or, on no match, returns a symbol exp or
 * throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	/// <summary>
	/// Marked serializable; closureid is the only field this class declares.
	/// </summary>
	[System.Serializable]
	public class MatchRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Members
		/// <summary>
		/// Selects which rule apply runs, 0 to 3. It is set through the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;
		#endregion
		/// <summary>
		/// globals is neither stored nor passed to the base, so the null that getcopy passes has no
		/// effect here.
		/// </summary>
		public MatchRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 : base(env) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case runs its rule's matcher, starting from an empty PairFrame. exp serves as a
		/// mode switch: CallxOperator selects the all-frames stream path, and any other value
		/// selects the first-frame path with its fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{   Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Every case has the same structure: run the matcher, then either read the first frame
			// (plain call) or flatmap over all frames with the label whose branch in call
			// evaluates the same right-hand side. An id outside 0 to 3 leaves result null, so the
			// fallback below is skipped and null is returned.
			switch ( this.closureid)
			{
				// Rule 3: args must be one ColonPlus form whose first operand is ZeroInt or a
				// ColonParen around ZeroInt, followed by exactly one more operand. That operand is
				// bound to X and returned, so ColonPlus(0, a) gives a.
				case 3 : 
				result = MatchSingleElement(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				// This compares by reference against the catalogue's CallxOperator object. Any
				// other exp, null included, takes the first-frame path.
				if (exp != SymbolCatalog.CallxOperator)
				{
				// Only the first frame of the stream is read, through getHead, and cast to Frame;
				// adjoin puts its bindings in scope for the lookup.
				retval = LookupPrimaryVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
				}
				else
				{
				// Label 10 in call repeats the adjoin and lookup for each frame, with globals
				// carried in state[0].
				retval = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 10, new object[]{ globals}));
				}
				}
				break;
				// Rule 2: args must be one compound whose first element is ColonMinus or
				// ColonPlus, either bare or as a typed expression's expression. Exactly two
				// operands must follow: X, then ZeroInt or a ColonParen around ZeroInt. The result
				// is X, so ColonMinus(a, 0) gives a.
				case 2 : 
				result = MatchLeadingElement(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				if (exp != SymbolCatalog.CallxOperator)
				{
				retval = LookupSecondaryVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
				}
				else
				{
				// Label 7 repeats LookupSecondaryVariable for each frame.
				retval = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 7, new object[]{ globals}));
				}
				}
				break;
				// Rule 1: a ColonParen with one operand that is itself a ColonParen with one
				// operand binds Expr to the inner operand. It then checks that value against the
				// inner operand of that form, and rebuilds a single ColonParen around Expr.
				case 1 : 
				// The result is not assembled here: the ColonParen closure found in env is called
				// to build the rewritten form.
				result = MatchTopLevel(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				if (exp != SymbolCatalog.CallxOperator)
				{
				retval = ApplyToEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
				}
				else
				{
				// Label 3 runs ApplyToEmptyList once for each matching frame.
				retval = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[]{ globals}));
				}
				}
				break;
				// Rule 0: args must be one ColonParen form with exactly one operand. Expr is bound
				// to the whole form, not to its operand, so ColonParen(a) gives ColonParen(a)
				// back.
				case 0 : 
				result = MatchHeadElement(args, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				if (exp != SymbolCatalog.CallxOperator)
				{
				retval = LookupRestVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
				}
				else
				{
				// Label 1 runs LookupRestVariable once for each matching frame.
				retval = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[]{ globals}));
				}
				}
				break;
			}
			// This is reached only when the matcher produced the empty stream. A rule that matched
			// skips this block entirely.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In CallxOperator mode, a failed match is reported as the empty stream.
				if (exp == SymbolCatalog.CallxOperator)
				{
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a symbol exp is returned unchanged as the value, and any other exp
					// ends evaluation with OutOfTheLanguageException.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;

		}

		/// <summary>
		/// Labels 1, 3, 7 and 10 adjoin arg's head frame to env and evaluate a rule's right-hand
		/// side. Labels 0, 2, 6 and 9 receive the current frame as arg, with expression, env and
		/// globals in state. Labels 4, 5 and 8 are promise bodies that take expression and frame
		/// from state and ignore arg. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{   Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch ( label)
			{
				case 10 : 
				// addjoinresult is a static field of InternalFunction, so this stores the adjoined
				// environment where every closure can reach it, and the next such label overwrites
				// it. The lookup below reads it at once.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retval = LookupPrimaryVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;
				case 9 : 
				// Label 9 continues rule 3 after its first operand matched. state[0] holds the
				// operands that remain after it.
				retval = BindFirstElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
				case 8 : 
				// Label 8 is the deferred alternative of InterleaveMatch. Its frame comes from
				// state[1], the frame saved before MatchLiteral ran.
				retval = MatchOrFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
				break;
				case 7 : 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retval = LookupSecondaryVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;
				case 6 : 
				// Label 6 continues rule 2 after the first element matched ColonMinus or
				// ColonPlus. state[0] holds the elements after it.
				retval = MatchTwoElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
				case 5 : 
				// Label 5 is the deferred alternative from InterleaveLast, tried against the last
				// operand.
				retval = MatchTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
				break;
				case 4 : 
				// Label 4 is the deferred alternative from InterleaveEllipsis; it tests ColonPlus
				// after ColonMinus was tried.
				retval = MatchTypedEllipsis((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
				break;
				case 3 : 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retval = ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;
				case 2 : 
				// Label 2 finishes rule 1's match. state[0] is the outer ColonParen form, not the
				// inner operand.
				retval = CheckBindingValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
				case 1 : 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retval = LookupRestVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;
				case 0 : 
				// Label 0 finishes rule 0's match by binding Expr to state[0], the whole matched
				// form.
				retval = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
			}

			return retval;
		}

		/// <summary>
		/// No match state lives in the object, so a copy only needs the same closureid and the new
		/// env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.MatchRuleClosure( closureid,env, null);
		}

		/// <summary>
		/// Entry point of rule 3. The test !(exp == nil || exp.cdr != nil) accepts exactly a
		/// one-element list: (a) passes, while () and (a b) fail. The other rule entry points use
		/// the same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression is treated as no match. Otherwise the result
			// is used as a Compound whose cdr holds the operands.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus);
			if (checkedExp != null)
			{
				return MatchSequence((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests the first operand, then flatmaps label 9 over each resulting frame to check the
		/// rest. An empty operand list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_InterleaveMatch = InterleaveMatch(exp.car, cframe, env, globals);
				// The remaining operands, env and globals are captured in state so
				// BindFirstElement can run later from call.
				return ret_InterleaveMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 9, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The remaining operands must be exactly one element, which becomes X. The updated frame
		/// is returned directly as the Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the ZeroInt literal test now and queues the ColonParen-around-ZeroInt test as a
		/// GenericPromise under label 8. The two frame streams are then merged with interleave.
		/// cframe_o keeps the entry frame for the promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_o = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_MatchLiteral = null;
			ret_MatchLiteral = MatchLiteral(exp, cframe, env, globals);
			return ret_MatchLiteral.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 8, new object[]{ exp, cframe_o, env, globals}));
		}

		/// <summary>
		/// Target of label 8; it passes its arguments through unchanged to MatchFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with the unchanged frame only when exp equals ZeroInt by equalp; no binding is
		/// added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! exp.equalp(VbNameMappings.ZeroInt))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Accepts a ColonParen form and passes its operand list to MatchSingleLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);
			if (checkedExp != null)
			{
				return MatchSingleLiteral((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The operand list must be exactly one element equal to ZeroInt. For example,
		/// ColonParen(0) passes, while ColonParen(0, 0) and ColonParen(1) fail. No binding is
		/// added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			|| ! exp.car.equalp(VbNameMappings.ZeroInt)))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Right-hand side of rule 3. It reads X from env, which already has the match frame
		/// adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupPrimaryVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.X);
		}

		/// <summary>
		/// Entry point of rule 2, using the same one-element test as MatchSingleElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCheckedExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression takes no functor. The whole compound, first element included,
			// therefore goes to MatchRest, which matches that first element as an ordinary
			// position.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (checkedExp != null)
			{
				return MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) checkedExp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first element against ColonMinus or ColonPlus through InterleaveEllipsis,
		/// then applies label 6 to every frame to check the rest. An empty compound fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_InterleaveEllipsis = InterleaveEllipsis(exp.car, cframe, env, globals);
				return ret_InterleaveEllipsis.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 6, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds X to the first remaining element, then requires exactly one more element and sends
		/// it to InterleaveLast. For example, (a 0) binds X to a and tests 0. (a) and (a 0 0) fail
		/// after X was bound, and that frame is discarded along with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool termination;
			termination = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ! termination)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the shift, exp must be a one-element list. termination is true on () and on
			// two or more elements.
			termination = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! termination)
			{
				return InterleaveLast(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests the ZeroInt literal now and ColonParen(ZeroInt) later through label 5. Both start
		/// from the frame that already holds X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLast(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_o = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_MatchTailLiteral = null;
			ret_MatchTailLiteral = MatchTailLiteral(exp, cframe, env, globals);
			return ret_MatchTailLiteral.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 5, new object[]{ exp, cframe_o, env, globals}));
		}

		/// <summary>
		/// Target of label 5; it passes its arguments through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTailFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same equalp test against ZeroInt as MatchLiteral, applied here to rule 2's last operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! exp.equalp(VbNameMappings.ZeroInt))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Same ColonParen check as MatchFunctorTail; the operand list goes to MatchEndLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);
			if (checkedExp != null)
			{
				return MatchEndLiteral((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-element ZeroInt check as MatchSingleLiteral, with no binding added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			|| ! exp.car.equalp(VbNameMappings.ZeroInt)))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries ColonMinus first and ColonPlus lazily through label 4, both from the same entry
		/// frame. Either one gives back the unchanged frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_o = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_MatchTypedLiteral = null;
			ret_MatchTypedLiteral = MatchTypedLiteral(exp, cframe, env, globals);
			return ret_MatchTypedLiteral.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4, new object[]{ exp, cframe_o, env, globals}));
		}

		/// <summary>
		/// Accepts ColonPlus itself, or a typed expression whose getExpression equals ColonPlus.
		/// typedExpressionp is checked first, so getExpression is reached only on typed
		/// expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! (exp.equalp(SymbolCatalog.ColonPlus) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.ColonPlus))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Same test as MatchTypedEllipsis, applied to ColonMinus.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! (exp.equalp(SymbolCatalog.ColonMinus) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.ColonMinus))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Right-hand side of rule 2. It reads X in the same way as LookupPrimaryVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondaryVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.X);
		}

		/// <summary>
		/// Entry point of rule 1, using the same one-element test on args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return InterleaveTop(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only one branch is tried here: the shape check, then label 2 for each frame, with the
		/// outer form kept in state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_MatchTopFunctorArgs = null;
			ret_MatchTopFunctorArgs = MatchTopFunctorArgs(exp, cframe, env, globals);
			// Label 2 receives the outer expression, not the inner operand, so CheckBindingValue
			// takes the inner operand out of exp before comparing it with Expr.
			return ret_MatchTopFunctorArgs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2, new object[]{ exp, env, globals}));
		}

		/// <summary>
		/// Fails unless the first value bound to Expr equals the inner operand of exp. This relies
		/// on an earlier step having already bound Expr in cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This first unwrap takes the operand of the outer ColonParen. The cast and cdr.car
			// have no null check; they depend on this running only on frames produced by the
			// MatchTopFunctorArgs chain.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp inner = (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)).cdr.car;
			inner = (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(inner, SymbolCatalog.ColonParen)).cdr.car;
			// firstValue of the Expr binding is compared by equalp. A mismatch drops this frame.
			if ( ! cframe.getBinding(SymbolCatalog.Expr).firstValue().equalp(inner))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Checks the outer ColonParen and passes its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);
			if (checkedExp != null)
			{
				return MatchOperandList((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The outer form must have exactly one operand, which is then checked as a ColonParen form
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the inner ColonParen and passes its operands to BindRestElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);
			if (checkedExp != null)
			{
				return BindRestElement((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The inner form must have exactly one operand, which becomes Expr. For example,
		/// ColonParen(ColonParen(a)) binds Expr to a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Right-hand side of rule 1. crossCons combines Expr's value with Compound.nil to form the
		/// argument, and the ColonParen closure from env is applied to it with a null exp. For
		/// example, with Expr bound to a, ColonParen is applied to (a).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ColonParen).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Entry point of rule 0, using the same one-element test on args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return InterleaveHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the shape with MatchHeadFunctor, then runs label 0 for each frame with the whole
		/// form in state[0].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_MatchHeadFunctor = null;
			ret_MatchHeadFunctor = MatchHeadFunctor(exp, cframe, env, globals);
			return ret_MatchHeadFunctor.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[]{ exp, env, globals}));
		}

		/// <summary>
		/// Binds Expr to the entire form passed in, with no check of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp));
			return cframe;
		}

		/// <summary>
		/// Checks for a ColonParen form and passes its operands to MatchRemainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);
			if (checkedExp != null)
			{
				return MatchRemainder((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) checkedExp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only checks that the form has exactly one operand. It binds nothing, leaving Expr to
		/// BindValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Right-hand side of rule 0. It returns the value of Expr, which is the matched form
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRestVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Expr);
		}
	}
}
