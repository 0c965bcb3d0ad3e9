/*
 * Pattern-matches s-expressions and builds an output expression, with each match step returning a
 * stream of binding frames where the empty stream means no match. Those streams are combined
 * through flatmap and interleave. An Epair form binds V and T. An AmpSubDecl form is scanned for
 * an element equalp to V, with the skipped prefix bound to T1; the element after it must pass the
 * AmpArgList check, and its tail goes to Args. Frames begin at PairFrame.nil and grow only by
 * addBinding. Continuations travel as GenericInternalFunction or GenericPromise objects holding
 * this instance, a level number and resume data.
 */
namespace TyperCorrector {
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Builds the nested call ChangeSubDecl(Epair(V, KeywordRest(arrow, arrow)), D) by looking
        /// up each operator and variable in env and applying it with a null second argument. Each
        /// arrow is KeywordArrow applied to (KeywordStar applied to FALSE, T). Every crossCons
        /// chain ending in Compound.nil forms one argument list, so the innermost calls run first
        /// and their results feed the outer ones.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = env.lookupVariable(SymbolCatalog.ChangeSubDecl);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = env.lookupVariable(SymbolCatalog.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = env.lookupVariable(SymbolCatalog.V);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable3 = env.lookupVariable(SymbolCatalog.KeywordRest);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable4 = env.lookupVariable(SymbolCatalog.KeywordArrow);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable5 = env.lookupVariable(SymbolCatalog.KeywordStar);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            // Reuses one shared (FALSE) list kept in ComAtomTable.CompoundCache04 and creates it
            // on first use. The cast to object makes the null test a plain reference comparison,
            // bypassing any == overload on Compound.
            if ((object) ComAtomTable.CompoundCache04 != null) compound = ComAtomTable.CompoundCache04; else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ComAtomTable.CompoundCache04 = compound;
            }
            // flowable6 is the first arrow result: KeywordStar's result and the value of T form
            // the argument list handed to KeywordArrow.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable6 = flowable4.apply(flowable5.apply(compound, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
            // The arrow call is built a second time from fresh lookups, so KeywordRest receives
            // two separately computed arrow results rather than one value passed twice.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable7 = env.lookupVariable(SymbolCatalog.KeywordArrow);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable8 = env.lookupVariable(SymbolCatalog.KeywordStar);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound token;
            // Same cached (FALSE) list check as above, repeated before the second arrow call.
            if ((object) ComAtomTable.CompoundCache04 != null) token = ComAtomTable.CompoundCache04; else {
                token = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ComAtomTable.CompoundCache04 = token;
            }
            // Read inside out: the second arrow result follows flowable6 as KeywordRest's
            // arguments, that result follows V as Epair's arguments, and Epair's result followed
            // by D forms ChangeSubDecl's argument list, whose stream is returned.
            return flowable.apply(flowable1.apply(flowable2.crossCons(flowable3.apply(flowable6.crossCons(flowable7.apply(flowable8.apply(token, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.D).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
        }

        /// <summary>
        /// Starts matching from an empty frame, where the first element of exp must be an Epair
        /// form that binds V and T. Each frame that match yields is passed, together with the
        /// remaining elements, env and globals, to the level-3 delayed call through flatmap. An
        /// empty exp yields the empty stream, meaning no result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // PairFrame.nil is the empty frame; every binding made further down is layered onto it
            // with addBinding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! ( exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable process = EvaluateArguments(exp.car, cframe, env, globals);
                RuleClosure instance = this;
                // The level number picks the continuation, and dataItems is read by position, so
                // its order (remaining elements, env, globals) has to stay as the level-3
                // continuation expects.
                int delayLevel = 3;
                object[] dataItems = new object[3];
                dataItems[ 0 ] = exp.cdr;
                dataItems[ 1 ] = env;
                dataItems[ 2 ] = globals;
                return process.flatmap(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface ) instance, delayLevel, dataItems));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a one-element list. For (x), x is evaluated through
        /// EvaluateExpression2 with the given frame; for nil or (x y), the empty stream is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                return EvaluateExpression2(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches exp as an AmpSubDecl form through EvaluateCallForm and flatmaps each resulting
        /// frame into the level-2 delayed call. That call receives the whole exp rather than a
        /// tail, plus env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable process = null;
            process = EvaluateCallForm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = process;
            RuleClosure instance = this;
            int delayLevel = 2;
            object[] dataItems = new object[3];
            dataItems[ 0 ] = exp;
            dataItems[ 1 ] = env;
            dataItems[ 2 ] = globals;
            return temp.flatmap(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface ) instance, delayLevel, dataItems));
        }

        /// <summary>
        /// Binds D to exp and returns the extended frame itself as the result, since Frame converts
        /// to Flowable without a cast. Assigning to cframe only changes the local parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.D, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when the check against AmpSubDecl fails, which
        /// gives the empty stream. Otherwise its result is cast to Compound and only its cdr is
        /// scanned by EvaluateSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSubDecl) ) != null) {
                return EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the scan with the segment start and the current position both at the head of exp,
        /// so the skipped prefix begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp to the first position where EvaluateKeyed succeeds, keeping T1 bound to a
        /// segment running from iseg to that position. For (a b k x) with V bound to k, the tries
        /// at a and b give empty streams and widen the segment to (a b); at k the match proceeds.
        /// The successful stream is interleaved with a level-1 promise that carries the current
        /// position, iseg and the earlier frame, and that promise is only forced when interleave
        /// needs it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ocframe keeps the frame from before T1 is added, and this T1-free frame is what goes
            // into the promise's data.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable process = null;
            // The segment spans from iseg to exp; it is empty while both refer to the same list.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T1, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A result that is not the shared KStream.theEmptyStream instance, compared by
                // reference, means V was found here with an operand after it.
                if ((process = EvaluateKeyed(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = process;
                    RuleClosure instance = this;
                    int delayLevel = 1;
                    object[] dataItems = new object[5];
                    dataItems[ 0 ] = exp;
                    dataItems[ 1 ] = iseg;
                    dataItems[ 2 ] = ocframe;
                    dataItems[ 3 ] = env;
                    dataItems[ 4 ] = globals;
                    return temp.interleave(( Zenletia.Kablok.Runtime.evaluator.streams.Forzable ) new Zenletia.Kablok.Runtime.utils.GenericPromise(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface ) instance, delayLevel, dataItems));
                }
                else {
                    // No match at this position, so the code steps one element forward and moves
                    // the segment's end along, letting T1 cover every element skipped so far.
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
            }
            // Here exp is nil, and EvaluateKeyed returns the empty stream for nil, so a list with
            // no element equalp to V yields no frames.
            return EvaluateKeyed(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exp to start with an element equalp to V's value in cframe and to have at least
        /// one element after it. That next element is checked by EvaluateOperand, and each frame is
        /// flatmapped into the level-0 delayed call along with the elements after the operand. For
        /// (k op y) with V bound to k, op goes to EvaluateOperand and (y) to the continuation; (k)
        /// or (j op) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeyed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // V must already be bound in cframe, as BindArgumentPair does, and only the binding's
            // first value is compared, using equalp.
            if (! ( exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car) )) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable process = EvaluateOperand(exp.car, cframe, env, globals);
                RuleClosure instance = this;
                int delayLevel = 0;
                object[] dataItems = new object[3];
                dataItems[ 0 ] = exp.cdr;
                dataItems[ 1 ] = env;
                dataItems[ 2 ] = globals;
                return process.flatmap(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface ) instance, delayLevel, dataItems));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds T2 to a segment from exp to the end of the list, so for (a b) T2 covers both a and
        /// b, and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T2, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Follows the same check pattern as EvaluateCallForm, but against AmpArgList. On success
        /// the cdr goes on to be bound to Args; any other shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArgList) ) != null) {
                return EvaluateOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Args receives a segment from exp to Compound.nil, so all remaining elements are captured
        /// at once and this step returns the single extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Checks exp against Epair the same way and hands the cdr to BindArgumentPair on success;
        /// any other shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair) ) != null) {
                return BindArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly two elements. For (k int) it binds V to k and T to int and returns the
        /// extended frame, while (k) or (k int x) give the empty stream. Within this class, this is
        /// the only place V gets bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                // Each addBinding result replaces cframe, so the V binding is still present when T
                // is layered on top and both reach the returned frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.V, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Performs the same lookups, cache use and nested applications as Evaluate, statement for
        /// statement, and returns the same shape of result. A change made to one of the two methods
        /// leaves the other untouched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVariant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = env.lookupVariable(SymbolCatalog.ChangeSubDecl);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = env.lookupVariable(SymbolCatalog.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2 = env.lookupVariable(SymbolCatalog.V);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable3 = env.lookupVariable(SymbolCatalog.KeywordRest);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable4 = env.lookupVariable(SymbolCatalog.KeywordArrow);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable5 = env.lookupVariable(SymbolCatalog.KeywordStar);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            // Shares CompoundCache04 with Evaluate, so whichever method runs first creates the
            // (FALSE) list and both reuse it afterwards.
            if ((object) ComAtomTable.CompoundCache04 != null) compound = ComAtomTable.CompoundCache04; else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ComAtomTable.CompoundCache04 = compound;
            }
            // As in Evaluate, the first arrow result is KeywordArrow applied to KeywordStar's
            // result followed by the value of T.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable6 = flowable4.apply(flowable5.apply(compound, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable7 = env.lookupVariable(SymbolCatalog.KeywordArrow);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable8 = env.lookupVariable(SymbolCatalog.KeywordStar);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound token;
            if ((object) ComAtomTable.CompoundCache04 != null) token = ComAtomTable.CompoundCache04; else {
                token = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ComAtomTable.CompoundCache04 = token;
            }
            // Returns ChangeSubDecl applied to Epair's result followed by D, the same final step
            // as in Evaluate.
            return flowable.apply(flowable1.apply(flowable2.crossCons(flowable3.apply(flowable6.crossCons(flowable7.apply(flowable8.apply(token, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals).crossCons(env.lookupVariable(SymbolCatalog.D).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null, globals);
        }
    }
}
