/*
 * Implements five numbered rule bodies as one serializable closure atom. apply picks a body by
 * closureid and first matches the argument list into a binding frame. Only when that match
 * succeeds does it run the body in the captured environment extended with the frame. A failed
 * match falls back on the exp argument, which yields the empty stream, is returned itself when it
 * is a symbol, or raises an exception. Bodies 3 and 4 work together: body 3 creates a fresh
 * collection variable and maps a new body-4 closure over an element list, and body 4 appends each
 * element the filter predicate answers FALSE for to that shared variable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
  #region Closures

  [System.Serializable]
  public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects which rule body apply runs, with handled values 0 to 4. getcopy carries it into the
    /// copy.
    /// </summary>
    public int closureid = (int)0;

    /// <summary>
    /// The globals argument is accepted but not stored. Only the environment goes to the base
    /// closure, and the id goes to closureid.
    /// </summary>
    public RuleClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
      {      
        closureid = cid;
      }

    /// <summary>
    /// Returns the body's result when the arguments match, otherwise the fallback chosen from exp
    /// below. args is the argument list, and exp is also compared against SymbolCallXOperator to
    /// choose a mode.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;

        bool tmpcond_0;
        // Each case runs its matcher on args against the captured env. On a non-empty result it
        // evaluates the body in env.adjoin of the frame's head. With an id outside 0 to 4 no case
        // runs, and frames and result both stay null.
        switch(closureid)
        {
                // Body 4 binds X to the single argument, then keeps or drops it through
                // RejectIfPresent.
                case (int)4:
                    frames = this.BindSingleArgument(args, this.env, globals);
                    tmpcond_0 = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (tmpcond_0)
                    	    result = this.RejectIfPresent(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)frames.getHead()), globals);
                   break;
                // Body 3 needs exactly two arguments, the injections and the element list, and
                // returns their combined segment.
                case (int)3:
                    frames = this.BindPairArguments(args, this.env, globals);
                    tmpcond_0 = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (tmpcond_0)
                    	    result = this.AccumulateSolutions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)frames.getHead()), globals);
                   break;
                // Body 2 succeeds only for a one-argument call whose argument passes both
                // MatchFunctor and MatchTaggedTrue.
                case (int)2:
                    frames = this.ExpandFirstGoal(args, this.env, globals);
                    tmpcond_0 = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (tmpcond_0)
                    {

                        // Outside the call-operator mode, the single frame is used directly and
                        // the result is the TRUE value.
                        tmpcond_0 = exp != SymbolTableAtoms.SymbolCallXOperator;
                        if (tmpcond_0)
                        {
                            result = this.SucceedAlways(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)frames.getHead()), globals);
                        }
                        else
                        {
                            // In the call-operator mode the frames are flatmapped. Each element
                            // goes to call with label 0 and globals as state, and call adjoins it
                            // to env and yields TRUE.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thebody = frames;
                            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction operator_ = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, (int)0, new object[] {globals});
                            result = thebody.flatmap(operator_);
                        }
                    }
                   break;
                // Body 1 accepts exactly one argument, binds nothing, and answers FALSE.
                case (int)1:
                    frames = this.ReturnEmptyFrame(args, this.env, globals);
                    tmpcond_0 = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (tmpcond_0)
                    	    result = this.FailAlways(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)frames.getHead()), globals);
                   break;
                // Body 0 binds ComponentName to the single argument and builds a dotted name from
                // it.
                case (int)0:
                    frames = this.BindFirstArgument(args, this.env, globals);
                    tmpcond_0 = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (tmpcond_0)
                    	    result = this.BuildConsGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)frames.getHead()), globals);
                   break;
        }
        // Reached when the matcher rejected the arguments. A matched case leaves frames non-empty
        // and skips this block.
        tmpcond_0 = frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (tmpcond_0)
        {
            // In the call-operator mode, a mismatch is plain failure: the empty stream.
            tmpcond_0 = exp == SymbolTableAtoms.SymbolCallXOperator;
            if (tmpcond_0)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {

                // Otherwise a symbol passed as exp is handed back unchanged. For example, body 1
                // called with two arguments and a symbol exp returns that symbol.
                tmpcond_0 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                if (tmpcond_0)
                {
                    result = exp;
                }
                else
                {
                    // Any other exp cannot be handled here, so it is reported through an
                    // OutOfTheLanguageException.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
      }

    /// <summary>
    /// Callback for the GenericInternalFunction that apply creates for body 2, with label 0 and
    /// globals at index 0 of state. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
        switch(label)
        {
                case (int)0:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use. That field is shared by every
                    // caller and holds the most recent adjoined environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = this.SucceedAlways(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                   break;
        }
        return result;
      }


    /// <summary>
    /// Rebinds the same rule body to another environment. globals is passed as null because the
    /// constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	      {
        return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.RuleClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
	      }

		/// <summary>
		/// Matcher for body 3. A list of exactly two items gives a frame binding
		/// UserObjectInjections to the first and UserObjectElements to the second. Any other
		/// length, including empty, gives the empty stream; for (a b) the frame holds injections=a
		/// and elements=b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                bool tmpcond_2 = exp.Length() == 2;
                if (tmpcond_2)
                {
                    // The frame returned by addBinding is kept and extended by the next binding.
                    myframe = myframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolUserObjectInjections    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    myframe = myframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolUserObjectElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return myframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
		}

		/// <summary>
		/// Body 3. The steps must run in this order. The collection variable has to exist before
		/// the map, because each body-4 closure reads and sets it. The final segment reads the
		/// variable only after the map has been forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AccumulateSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable thecachevalue0;
		// Segment called with no arguments gives the starting value. That value is defined as
		// NewUserObjectElements in env and forced, so it is fully evaluated before the map begins.
		thecachevalue0 = env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolTableAtoms.SymbolNewUserObjectElements, thecachevalue0))).forceAllSolutions();
		// A new closure with id 4 over this env is mapped by MapSegment over the bound element
		// list. Forcing all solutions makes every element go through RejectIfPresent now rather
		// than lazily later.
		env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply(new RuleClosure(4, env, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolUserObjectElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
		// The result is Segment applied to the injections followed by the accumulated new
		// elements.
		return env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserObjectInjections    ).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolNewUserObjectElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for body 4, taking exactly one argument bound to X. The test rejects an empty
		/// list and any list with a second item, so (a) binds X=a while () and (a b) give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                bool tmpcond_4 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!(tmpcond_4))
                {
                    myframe = myframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return myframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
		}

		/// <summary>
		/// Body 4 runs the FilterUserObjectElementP predicate on X. If the predicate answers
		/// anything but FALSE, X is skipped and TRUE is returned; otherwise X is appended to
		/// NewUserObjectElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfPresent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable thecachevalue1;
		bool tmpcond_5;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable thecachevalue2;
		thecachevalue1 = env.lookupVariable(SymbolTableAtoms.SymbolFilterUserObjectElementP).apply(env.lookupVariable(SymbolTableAtoms.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		// This is a two-step negation. thecachevalue2 is set to FALSE exactly when the predicate's
		// head is not FALSE, and the test that follows then takes the skip branch.
		tmpcond_5 = thecachevalue1.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		if (tmpcond_5)
		{
		thecachevalue2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
		{
		thecachevalue2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		tmpcond_5 = thecachevalue2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		if (tmpcond_5)
		{
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
			else
			{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable thecachevalue4;
		// The new value is Segment of the current NewUserObjectElements followed by X as a
		// one-item list, so X lands at the end. setVariable writes it back, and its result is
		// returned.
		thecachevalue4 = env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(env.lookupVariable(SymbolTableAtoms.SymbolNewUserObjectElements).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		return env.setVariable(SymbolTableAtoms.SymbolNewUserObjectElements, thecachevalue4);
			}
		}
		/// <summary>
		/// Matcher for body 2. It uses the same one-argument test as BindSingleArgument, but
		/// matches the argument by structure instead of binding it, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                bool tmpcond_7 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!(tmpcond_7))
                {
                    return this.MatchFunctor(exp.car, myframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
		}

		/// <summary>
		/// wfeFunctorCheckExpression is given the SymbolVbProp symbol and returns null on mismatch,
		/// which becomes the empty stream. On success, the cdr of the checked expression goes to
		/// MatchTaggedTrue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.SymbolVbProp
        );
            if (exp != null)
            {
                return this.MatchTaggedTrue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Requires exactly two items: the first equalp to the HasResourcesMarker literal, the
		/// second equalp to TRUE. Any other shape or value gives the empty stream. On success the
		/// caller's frame comes back unchanged, so nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
            bool tmpcond_10 = !(exp.Length() == 2);
            if (!(tmpcond_10))
            {
                tmpcond_10 = !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralAtoms.HasResourcesMarker
                ));
                if (tmpcond_10)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmpcond_10 = !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
                    if (tmpcond_10)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return cframe;
                    }
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Body for case 2 and for call label 0. It ignores env and globals and returns TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedAlways(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Matcher for body 1. It returns the empty frame for exactly one argument without binding
		/// it, so the argument's value has no effect.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                bool tmpcond_12 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!(tmpcond_12))
                {
                    return myframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
		}

		/// <summary>
		/// Body 1 answers FALSE whenever its matcher has accepted the call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailAlways(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matcher for body 0. It uses the one-argument test of BindSingleArgument and binds
		/// ComponentName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                bool tmpcond_14 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!(tmpcond_14))
                {
                    myframe = myframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolComponentName
                	, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return myframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
		}

		/// <summary>
		/// Body 0 applies StringAppend to ProjectName, the DotSeparator literal and ComponentName,
		/// in that order, so the separator sits between the two names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
        return env.lookupVariable(SymbolTableAtoms.SymbolStringAppend).apply(env.lookupVariable(SymbolTableAtoms.SymbolProjectName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralAtoms.DotSeparator

        ).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		} 

	}

	#endregion

}
