/*
 * Two closure atoms for the Kablok evaluator whose apply chooses a branch by closureid. In each
 * branch, a Bind method checks the shape of the argument list and returns either a one-binding
 * Frame or theEmptyStream. On success, the matching setter or lookup runs in this.env with that
 * frame adjoined. SegmentInterleaveClosure id 3 takes a key and a SegmentAtom and searches the
 * segment's list for a pair element whose first part equalp the key; it resumes lazily through
 * call. Every other id copies its single argument, or a value derived from it, into a named
 * variable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
    /// <summary>
    /// Behaviour depends entirely on closureid: apply handles ids 0–3, and call is the re-entry
    /// point for the stream callbacks that apply creates, under labels 0–2.
    /// </summary>
    [System.Serializable()]
    public class SegmentInterleaveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply. An id outside 0–3 matches no case and leaves vd and val
        /// null, so apply returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored: only the id and env, which goes to the base, are kept. This is
        /// why getcopy can pass null for it.
        /// </summary>
        public SegmentInterleaveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// args is the argument list. exp decides the failure handling and, for id 3, whether every
        /// match or only the first is produced. Each branch adjoins the head of its Bind result, a
        /// Frame, to this.env before evaluating, and skips that step when Bind returns
        /// theEmptyStream.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vd = null;
            switch (this.closureid)
            {
                case 3:
                    // Needs exactly two arguments, a key and a SegmentAtom. vd is the stream of
                    // frames found by InterleaveSegments, one per matching list element, each
                    // binding Global, S0, S1 and TypeSymbol.
                    vd = this.EvaluateHead(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside a CallXOperator call, only the head frame is used, so the result
                        // is the first match's TypeSymbol value. Under CallXOperator, every frame
                        // is mapped through call label 2, which does the same lookup per frame.
                        if (exp != ExpressionSymbols.CallXOperator)
                            val = this.LookupNamedValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                        else
                            val = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)vd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
                    }
                    break;
                case 2:
                    // Requires exactly one argument, bound as OtherId, which SetSolutionVariables
                    // then reads four times.
                    vd = this.BindSingleArgument(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetSolutionVariables(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
                case 1:
                    // Exactly one argument, bound as Value; this branch copies it into
                    // IsConstantExpressionP.
                    vd = this.BindListHead(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetFirstValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
                case 0:
                    // Same one-argument shape as case 1, but the value ends up in IsOutParamP.
                    vd = this.BindFirstItem(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetCurrentValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
            }
            // Fallback shared by all ids when the Bind step fails: CallXOperator yields no
            // solutions, a SymbolAtom exp evaluates to itself, and any other exp raises
            // OutOfTheLanguageException. For example, id 0 with two arguments and a SymbolAtom exp
            // returns that symbol.
            if (vd == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == ExpressionSymbols.CallXOperator)
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    val = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return val;
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects built with
        /// this closure and a label. state holds the extra values given at construction, in the
        /// same order, and arg is the element being processed.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            switch (label)
            {
                case 2:
                    // Label 2 comes from apply id 3 under CallXOperator, with state[0] as globals.
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult before the TypeSymbol lookup.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    val = this.LookupNamedValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    // Label 1 is the deferred rest of the scan built in InterleaveSegments. state
                    // holds the position that just matched, the list start, the frame without S0,
                    // env and globals. Taking cdr of state[0] resumes the scan one element
                    // further.
                    val = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    // Label 0 runs once per frame produced by ResolveFunctor. arg is that frame
                    // and state[0] is the list after the matched element, which becomes S1.
                    val = this.BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return val;
        }

        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Carries only the id over to the new environment; the class holds no other state of
            // its own.
            return new SegmentInterleaveClosure(closureid, env, null);
        }

        /// <summary>
        /// Builds the frame for id 3, starting from an empty PairFrame, with the first argument
        /// bound as Global. With no arguments, or with anything other than exactly one further
        /// argument, the result is theEmptyStream. For args (k s), Global is k and s goes on to
        /// EvaluateSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Global, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return this.EvaluateSegment(exp.car, frame, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a SegmentAtom is searched. Any other second argument makes id 3 fail, so apply
        /// falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return this.EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with the cursor and the segment start at the same list position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list from exp, trying each element in turn, while iseg stays at the list start
        /// so S0 can run from there to the current element. The first position that yields a
        /// non-empty stream returns it, interleaved with a promise for the rest of the list, so
        /// later matches are produced lazily. With list (a b c), S0 runs from a to a, then to b,
        /// then to c as each is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // inframe keeps the frame without S0, so the resumed scan through call label 1 binds
            // its own segment instead of building on this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qq = null;
            // The segment spans from iseg to the current cursor exp.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                qq = this.FlatMapRest(exp, cframe, env, globals);
                if (qq != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return qq.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, inframe, env, globals));
                exp = exp.cdr;
                // S0 is not rebound; instead, the end of the same SegmentAtom instance passed to
                // the S0 binding is moved to the new cursor.
                segment.setEnd(exp);
            }
            // Reached only when no element matched; exp is nil here, so FlatMapRest returns
            // theEmptyStream.
            return this.FlatMapRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries one element. ResolveFunctor yields frames for exp.car, and each is sent through
        /// call label 0 together with exp.cdr, so the remainder after the element is bound as S1. A
        /// nil list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable qq = this.ResolveFunctor(exp.car, cframe, env, globals);
                return qq.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes exp as both arguments; BindRestSegment uses only the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds S1 to the segment running from exp to nil, which is the list after the matched
            // element, and returns the extended frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// An element is considered only when the Epair functor check returns non-null. That result
        /// is cast to Compound, and its cdr goes to MatchPairBinding. Otherwise the result is
        /// theEmptyStream and the scan moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ExpressionSymbols.Epair)) != null)
                return this.MatchPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Needs exactly two parts: the first must equalp the key bound as Global in
            // EvaluateHead, and the second is bound as TypeSymbol. With key k, parts (k v) give a
            // frame where TypeSymbol is v, while (j v) or (k v w) give theEmptyStream.
            if (exp.Length() == 2)
                if (!cframe.getBinding(ExpressionSymbols.Global).firstValue().equalp(exp.car))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads TypeSymbol, bound by MatchPairBinding, from the adjoined environment; other
        /// bindings in the frame are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupNamedValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ExpressionSymbols.TypeSymbol);
        }

        /// <summary>
        /// Accepts only a one-element argument list; zero arguments, or two or more, give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.OtherId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Derives four variables from the same OtherId value, each through the_sexecuting with
        /// that variable's own symbol. The first three setVariable results are forced with
        /// forceAllSolutions and discarded, in the order InsideCallP, IsInDotP, IsRefParamP. Only
        /// the IsOutParamP result is returned to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetSolutionVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(ExpressionSymbols.InsideCallP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
            env.setVariable(ExpressionSymbols.IsInDotP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsInDotP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
            env.setVariable(ExpressionSymbols.IsRefParamP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
            return env.setVariable(ExpressionSymbols.IsOutParamP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.OtherId)));
        }

        /// <summary>
        /// Same shape check as BindSingleArgument, but binds Value, the name SetFirstValue reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Copies Value unchanged into IsConstantExpressionP and returns the setVariable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFirstValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(ExpressionSymbols.IsConstantExpressionP, env.lookupVariable(ExpressionSymbols.Value));
        }

        /// <summary>
        /// Same check and binding as BindListHead; only the setter that follows differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Copies Value into IsOutParamP, the same variable SetSolutionVariables assigns last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetCurrentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.Value));
        }
    }
}


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
    /// <summary>
    /// Uses the same dispatch as SegmentInterleaveClosure, but every id takes exactly one argument,
    /// bound as Value, and copies it into a different variable. Id 3 writes IsRefParamP, 2 writes
    /// IsInDotP, 1 writes InsideCallP and 0 writes AlreadyProcessedOnPropMigrationP. No branch
    /// builds a callback, so there is no call override.
    /// </summary>
    [System.Serializable()]
    public class VariableBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// An id outside 0–3 leaves vd and val null, so apply returns null without the fallback.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is ignored, which lets getcopy pass null.
        /// </summary>
        public VariableBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Each successful branch returns the result of its setVariable call on this.env with the
        /// one-binding frame adjoined. A wrong argument count makes the Bind step return
        /// theEmptyStream.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vd = null;
            switch (this.closureid)
            {
                case 3:
                    // Binds the single argument as Value for SetForwardValue.
                    vd = this.BindForwardArgument(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetForwardValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
                case 2:
                    // Binds the single argument as Value for SetSecondValue.
                    vd = this.BindSecondArgument(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetSecondValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
                case 1:
                    // Binds the single argument as Value for SetThirdValue.
                    vd = this.BindThirdArgument(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetThirdValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
                case 0:
                    // Binds the single argument as Value for SetFourthValue.
                    vd = this.BindFourthArgument(args, this.env, globals);
                    if (vd != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        val = this.SetFourthValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vd.getHead()), globals);
                    break;
            }
            // Same fallback as in SegmentInterleaveClosure. For example, id 2 called with no
            // arguments under CallXOperator yields theEmptyStream.
            if (vd == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == ExpressionSymbols.CallXOperator)
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    val = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return val;
        }

        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Only the id is carried over to the copy bound to env.
            return new VariableBindingClosure(closureid, env, null);
        }

        /// <summary>
        /// Returns a frame binding Value only for a one-element argument list; the three Bind
        /// methods below use the identical check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForwardArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetForwardValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Copies Value into IsRefParamP.
            return env.setVariable(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.Value));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetSecondValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Copies Value into IsInDotP.
            return env.setVariable(ExpressionSymbols.IsInDotP, env.lookupVariable(ExpressionSymbols.Value));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetThirdValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Copies Value into InsideCallP.
            return env.setVariable(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.Value));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFourthValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Copies Value into AlreadyProcessedOnPropMigrationP.
            return env.setVariable(ExpressionSymbols.AlreadyProcessedOnPropMigrationP, env.lookupVariable(ExpressionSymbols.Value));
        }
    }
}
