/*
 * Runs four argument-list patterns, chosen by closureid: each pattern checks the shape of an
 * argument list, binds the matched parts into a fresh frame, and evaluates a body in the
 * environment extended by that frame. apply runs the parse method for its closureid. A parse
 * returns either the frame, which is used as the result stream, or KStream.theEmptyStream when the
 * shape does not match. When exp is CallXOperator, the body runs through flatmap with a
 * GenericInternalFunction whose label routes back into call; otherwise the first frame is adjoined
 * directly. A failed match gives the empty stream for CallXOperator, gives exp back when it is a
 * symbol, and otherwise throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    //-------------------------------------------------------------------------------
    [System.Serializable]
    public class SyntaxClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each parse starts from the empty PairFrame and adds one binding per matched element,
            // reassigning frame so later bindings extend the earlier ones.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool tempbool_lf_2166;
            // Closure 3 accepts exactly three elements: for (a b s), OriginalExp is bound to a,
            // ExprSymbol to b, and s must be a segment atom handled by EvaluateSegment; a shorter
            // list stops at one of the nil checks with the empty stream.
            tempbool_lf_2166 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!tempbool_lf_2166)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.OriginalExp, exp.car));
                exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			tempbool_lf_2166 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!tempbool_lf_2166)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, exp.car));
                exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Fails when the third element is missing or is followed by a fourth, so (a b s t) is
			// rejected even though two bindings were already added to the local frame.
			tempbool_lf_2166 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!tempbool_lf_2166)
            {
                // The frame built so far is threaded into the segment step, which adds the Cases
                // binding and returns the finished frame.
                return EvaluateSegment(exp.car, frame, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a SegmentAtom is unpacked; any other third element yields the empty stream,
            // which apply treats as a failed match.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Cases is bound to a new SegmentAtom over the segment's element list, so for a
            // segment holding c1 c2, Cases becomes a segment of (c1 c2).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The frame itself is returned as the result stream; apply reads it back through
			// getHead() and adjoins it to the closure environment.
			return cframe;
		}

        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseAfterLet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body of closure 3: once the bindings are adjoined, the result is Globals.FALSE
            // whatever was matched, and neither argument is read.
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLookupBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Closure 2 accepts a two-element list (x c), binding XSymbol to x and Cases to c; any
            // other length gives the empty stream.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // // make sure there isn't more
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, exp.car));
                exp = exp.cdr;
                return frame;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseAfterLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body of closure 2 likewise ignores its bindings and yields Globals.FALSE.
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCallBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Closure 1 uses the same two-element shape but binds ExpressionSymbol and Cases,
            // which are the names EvaluateConditional looks up.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // // make sure there isn't more
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExpressionSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, exp.car));
                exp = exp.cdr;
                return frame;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
        /// <summary>
        /// Body of closure 1, run in the closure environment extended by the parsed frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // GenerateCSharp is read through getHead(); only a head equal to Globals.FALSE
            // disables the check, so any other value enables it.
            if (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The ExpressionSymbol value, consed onto nil as a one-element argument list, goes
                // to IsVbaTypenamePattern. If that answers FALSE, the result is FALSE. Otherwise
                // the result is whatever ValidTypenameCases returns for the Cases value. Null is
                // passed as the exp argument to both applications.
                return env.lookupVariable(VbSymbolAtoms.IsVbaTypenamePattern).apply((env.lookupVariable(VbSymbolAtoms.ExpressionSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolAtoms.ValidTypenameCases).apply(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Closure 0 accepts exactly one argument, which must be a segment; its elements are
            // then walked by EvaluateSequence.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( ! (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
            {
                return (ExpandSegmentArgument(exp.car, frame, env, globals));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Anything other than a SegmentAtom fails the match with the empty stream.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element is examined here. For a segment (e1 e2 e3), e1 must pass the
            // CaseMarker check, and (e2 e3) is carried in the continuation's state so that label 0
            // of call can bind it as RestSymbol. An empty segment fails with the empty stream.
            if ( ! (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
            {
                // The GenericInternalFunction captures label 0 and the state exp.cdr, env,
                // globals, which call reads back as state[0], state[1] and state[2]; the frame
                // from CheckFunctorExpression arrives as arg.
                return CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			return BindSequenceValue(exp, exp, cframe, env, globals);
        }
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RestSymbol is bound to a new segment of the elements not yet examined: for (e1 e2
            // e3) it holds (e2 e3), and for a one-element segment it holds a segment over nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the functor check against
            // CaseMarker. A non-null result replaces exp and is cast to Compound, and its cdr, the
            // part after the first element, is matched next.
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
            {
                return BindSingleArgument((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checked form must carry exactly one argument, bound as Stat; (CaseMarker s)
            // binds Stat to s, while zero or two arguments give the empty stream.
            if ( ! (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, exp.car));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Returns the frame with Stat added, which label 0 of call then extends with
			// RestSymbol.
			return cframe;
		}
        //-------------------------------------------------------------------------------
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body of closure 0: the RestSymbol segment, not Stat, is passed as the single
            // argument to ValidTypenameCases, so the check continues over the elements after the
            // first.
            return env.lookupVariable(VbSymbolAtoms.ValidTypenameCases).apply(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        //------------------------------------------------------------
        public int closureid = 0;
        /// <summary>
        /// closureid selects which parse and body pair apply runs (0 to 3); the globals argument is
        /// not stored.
        /// </summary>
        public SyntaxClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }

	    //-------------------------------------------------------------------------------
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Continuation entry reached through GenericInternalFunction; label picks the step,
            // and state holds the values captured when the function was built.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rVal = null;
            switch (label)
            {
            case 2:
                // addjoinresult is a static field on InternalFunction, so the adjoined environment
                // is written to shared state and read back on the next line; the frame comes from
                // the head of arg.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Label 2 finishes closure 3 lazily; state[0] is the globals captured in apply.
                rVal = ReturnFalseAfterLet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Label 1 finishes closure 0 lazily, running the ValidTypenameCases check in the
                // adjoined environment.
                rVal = ApplyCollectedArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 0:
                // Label 0 is the inner step of EvaluateSequence: arg is the frame holding Stat,
                // and the captured rest list is bound as RestSymbol.
                rVal = BindSequenceSegment( (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            }
            return rVal;
        }

        //-------------------------------------------------------------------------------
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // temp stays null when closureid is outside 0 to 3, so no body and no dispatch branch
            // runs and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            switch (closureid)
            {
            case 3:
                temp = ParseLetForm(args, env, globals);
                if (temp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Without CallXOperator, only the first frame, taken with getHead(), is
                    // adjoined and the body runs at once; CallXOperator instead maps the body over
                    // the frame stream through label 2 of call.
                    if (exp != VbSymbolAtoms.CallXOperator)
                    {
                        rVal = ReturnFalseAfterLet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					else
					{
						rVal = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
					}
				}
				break;
			case 2:
                temp = ParseLookupBindings(args, env, globals);
                if (temp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Closure 2 has no CallXOperator branch; its body always runs at once on the
                    // first frame.
                    rVal = ReturnFalseAfterLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
				}
				break;
			case 1:
                temp = ParseCallBindings(args, env, globals);
                if (temp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Closure 1 also runs its body at once, on the first frame only.
                    rVal = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
				}
				break;
			case 0:
                // For closure 0, temp is the stream produced by flatmap in EvaluateSequence, so
                // getHead() yields a frame carrying both Stat and RestSymbol.
                temp = ParseSingleArgument(args, env, globals);
                if (temp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != VbSymbolAtoms.CallXOperator)
                    {
                        rVal = ApplyCollectedArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					else
					{
						// Lazy form: label 1 of call adjoins the frame and applies
						// ValidTypenameCases.
						rVal = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			}
			//--------------------
			// Dispatch
			//--------------------
			if (temp == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A failed match is reported according to exp: CallXOperator gets the empty
				// stream, a symbol is returned unchanged as the result, and anything else raises
				// OutOfTheLanguageException.
				if (exp == VbSymbolAtoms.CallXOperator)
				{
					rVal = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						rVal = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return rVal;
		}
        /// <summary>
        /// Copies keep the same closureid over a different environment; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new SyntaxClosure(closureid, env, null); }
	}
}
