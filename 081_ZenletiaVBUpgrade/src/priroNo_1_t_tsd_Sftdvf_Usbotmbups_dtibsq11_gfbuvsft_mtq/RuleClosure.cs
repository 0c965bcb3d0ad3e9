/*
 * Implements several compiled rewrite rules as one closure type, and closureid picks which rule
 * apply runs against the argument list. Each rule first matches its arguments into a fresh frame
 * of bindings, giving the empty stream on mismatch, then evaluates a body in the closure's
 * environment adjoined with that frame. Matching is built from small methods chained with stream
 * flatmap. Each continuation step is routed back through call by a numeric label and a captured
 * state array. PatternMatcher applies the same scheme to search a bound code segment for a
 * variable pattern. When matching fails, apply falls back to returning the symbol, returning an
 * empty stream for the CallXOperator marker, or throwing an out-of-language exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    
    
    /// <summary>
    /// One closure type serves several rules. The integer closureid, set at construction and kept
    /// by getcopy, is the only thing that tells instances apart, and apply switches on it.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Rule selector read by apply: 0 is the three-argument comparison rule, 1 returns the
        /// second of two arguments, 2 accepts a name followed by an empty segment, and 3 is the
        /// segment-rewriting rule. Other values match no case, so apply returns null instead of
        /// reaching its no-match handling.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to ClosureAtom and becomes the env that apply adjoins match frames
        /// onto. The constructor does not store globals, which is why getcopy can pass null.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Matcher for rule 3. Args must hold exactly two items: a name, bound as VarName, and one
        /// element that EvaluateSegment must match. An empty list, a single item, or three or more
        /// items give the empty stream. Otherwise the result is whatever stream of frames the
        /// segment match yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            // Bindings build up on a fresh empty frame, so a failed match leaves nothing behind.
            // The result of addBinding is reassigned because later steps use the returned frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool bool3 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!bool3) {
                // The first argument is bound as VarName exactly as it appears in args.
                dummyframe2 = dummyframe2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Once the name is consumed, exactly one element must remain. True here means the
            // remainder is empty or holds two or more items, and both cases fail.
            bool3 = (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (!bool3) {
                // The single remaining element is matched with a frame that already holds VarName,
                // so every frame produced downstream carries it too.
                return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, dummyframe2, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom can match. Any other element, even a plain list with the same items,
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                // segmentValue unwraps the atom into the list of its items, which EvaluateSegments
                // walks from the front.
                return EvaluateSegments((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp))))).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a segment list of at least one item. The first item must satisfy
        /// MatchFunctorSegment, and each frame that produces is continued through label 3 in call,
        /// which binds the remaining items as Rest. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                RuleClosure LOCALVAR3 = this;
                int LOCALVAR4 = 3;
                // State for the label 3 continuation: index 0 holds the items after the first,
                // then env, then globals, in the order call unpacks them.
                object[] LOCALVAR5 = new object[3];
                LOCALVAR5[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                LOCALVAR5[1] = env;
                LOCALVAR5[2] = globals;
                // flatmap runs the continuation on every frame the head match yields, so several
                // head solutions give several Rest-extended frames.
                return MatchFunctorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 3. The whole remaining list becomes Rest without further
        /// matching, so this step always returns a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining items, possibly none, in a SegmentAtom bound as Rest, so an empty
        /// tail still produces a binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression means the item is not a form headed by
        /// FinallyKeyword. Otherwise the cdr of what it returns is taken as that form's operand
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LOCALVAR6 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.FinallyKeyword)));
            if ((LOCALVAR6 != null)) {
                return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(LOCALVAR6)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The FinallyKeyword form must have exactly one operand. For example, an operand list (x)
        /// passes x on, while () or (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            // This is the same one-item test used in ParseHead, written as a comparison with
            // false.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                return MatchOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the lone operand as a SeqKeyword form, then binds the whole operand as
        /// InternalBody through label 2 in call. The operand is kept in the continuation state so
        /// that the full form, not only its contents, is what gets bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable LOCALVAR2 = null;
            LOCALVAR2 = MatchFunctorTerm(exp, cframe, env, globals);
            RuleClosure LOCALVAR3 = this;
            int LOCALVAR4 = 2;
            object[] LOCALVAR5 = new object[3];
            LOCALVAR5[0] = exp;
            LOCALVAR5[1] = env;
            LOCALVAR5[2] = globals;
            // The continuation receives each frame from MatchFunctorTerm, so InternalBody is added
            // to frames that already hold Code.
            return LOCALVAR2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
        }
        
        /// <summary>
        /// Continuation for label 2. It binds the operand form as InternalBody and returns the
        /// extended frame as the stream result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalBody, exp));
            return cframe;
        }
        
        /// <summary>
        /// Requires the operand to be a form headed by SeqKeyword and hands that form's operand
        /// list, of any length, to MatchTermTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LOCALVAR7 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)));
            if ((LOCALVAR7 != null)) {
                return MatchTermTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(LOCALVAR7)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTermSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the SeqKeyword form's operands, wrapped in a SegmentAtom, under Code.
        /// MatchesPattern later reads this binding to search for the variable pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body of rule 3, run in the closure environment extended with the match frame. It first
        /// defines VarSegment as the Segment function applied to (VarName) when MatchesPattern
        /// reports FALSE, or applied to the empty list otherwise. It forces every solution of that
        /// definition before the second step reads VarSegment. It then returns Segment applied to a
        /// list whose head is FinallyKeyword applied to one argument, the DiscardVariables result
        /// for VarSegment's items followed by InternalBody. The rest of that list is whatever
        /// DiscardTry returns for (VarName Rest).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.VarSegment, ((MatchesPattern(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))))).forceAllSolutions();
            // Shape example: with VarSegment holding (v), InternalBody b, VarName n and Rest r,
            // Segment receives F followed by the items of T. Here F is FinallyKeyword's result for
            // the DiscardVariables result of (v b), and T is DiscardTry's result for (n r).
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.FinallyKeyword).apply(env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.VarSegment).crossAppend(env.lookupVariable(ParserSymbols.InternalBody).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Reports TRUE when the scheme matcher, given a PatternMatcher over this environment,
        /// produces anything other than the empty stream for the head of Code, and FALSE otherwise.
        /// Only emptiness is tested, and the matches and their bindings are discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first solution of the value bound under Code, which
            // BindTermSegment set to a SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Code).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream5 = null;
            // The search starts from an empty frame. VarName is not in this frame;
            // CheckMatchResult reaches it through env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyframe6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The comparison is by reference against the shared empty-stream instance, the same
            // test used throughout this class.
            if (!(((stream5 = (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.PatternMatcher(env), null), exp, dummyframe6, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.PatternMatcher(env), null), exp, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                stream5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Matcher for rule 2. Exactly two arguments are accepted: the first is bound as VarName,
        /// and the second must be a SegmentAtom with no items. For example, (n, empty segment)
        /// gives a frame holding only VarName, while (n, segment of x), (n x), or a one- or
        /// three-item list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseUnarySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool bool2 = (exp.Length() == 2);
            if (bool2) {
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                // bool2 becomes true on failure: the second item is not a SegmentAtom, or it is a
                // SegmentAtom that is not empty.
                bool2 = (((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) 
                            && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car).isEmpty()) 
                            == false);
                if (bool2) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                    return dummyframe1;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 2: the Segment function applied to the empty list, whatever name was
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Matcher for rule 1. It needs exactly two arguments: the first is bound as VarName and
        /// the second as Body. Other lengths give the empty stream. Unlike rule 2, the second item
        /// can be anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBinaryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool bool2 = (exp.Length() == 2);
            if (bool2) {
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                return dummyframe1;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 1. It returns the value bound as Body, so for arguments (a b) the result is
        /// b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.Body);
        }
        
        /// <summary>
        /// Matcher for rule 0. It needs exactly three arguments, bound in order as VarName,
        /// ScopedName and ToCheck. For (a b c) the frame holds VarName=a, ScopedName=b and
        /// ToCheck=c. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTernaryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool bool2 = (exp.Length() == 3);
            if (bool2) {
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                dummyframe1 = dummyframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ToCheck, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                return dummyframe1;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 0. It applies the IsEqual function to (ToCheck VarName) and continues each
        /// result through label 1, ReduceNonFalse. For (a b c) this first compares c with a, and
        /// compares c with b only when that gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            RuleClosure LOCALVAR3 = this;
            int LOCALVAR4 = 1;
            // The state holds env and globals so the continuations can look up ScopedName and
            // ToCheck again.
            object[] LOCALVAR5 = new object[2];
            LOCALVAR5[0] = env;
            LOCALVAR5[1] = globals;
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.ToCheck).crossCons(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
        }
        
        /// <summary>
        /// Label 1 continuation. A first comparison result that is not FALSE is returned as is.
        /// FALSE triggers IsEqual on (ToCheck ScopedName), and those results go through label 0. A
        /// result for which symbolicP is true cannot be decided and raises UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNonFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                RuleClosure LOCALVAR3 = this;
                int LOCALVAR4 = 0;
                object[] LOCALVAR5 = new object[2];
                LOCALVAR5[0] = env;
                LOCALVAR5[1] = globals;
                // State again carries env and globals, in the order ReduceFalse expects them from
                // call.
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.ToCheck).crossCons(env.lookupVariable(ParserSymbols.ScopedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Label 0 continuation and the last step of rule 0. FALSE and any other constant pass
        /// through unchanged, so the second comparison's result becomes the rule's result. A
        /// symbolic result raises the same exception as ReduceNonFalse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher. Each label matches the number given to a
        /// GenericInternalFunction created in this class, and state is unpacked in the order it was
        /// filled there. arg is the current stream element: a frame for labels 2 to 4 and a
        /// comparison result for labels 0 and 1.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            switch (label) {
                case 0:
                    retVal = ReduceFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 1:
                    retVal = ReduceNonFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 2:
                    retVal = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    retVal = MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    // Label 4 serves rule 3 under CallXOperator. The frame's head is adjoined onto
                    // the closure's own env, inherited from ClosureAtom rather than taken from
                    // state. The result goes through the static field
                    // InternalFunction.addjoinresult, which is read right after it is written.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)).getHead())));
                    retVal = EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return retVal;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. On a successful match, the body runs in env
        /// adjoined with the first frame of the match, taken by getHead. The exception is rule 3
        /// under CallXOperator, which evaluates over every match frame through flatmap. exp takes
        /// no part in matching: it is only compared with CallXOperator and used as the fallback
        /// value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            // Stays null for a closureid outside 0 to 3, which skips both the rule bodies and the
            // no-match handling below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            bool bool1;
            switch (closureid) {
                case 0:
                    matchresult = ParseTernaryArgs(args, env, globals);
                    bool1 = (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (bool1) {
                        // getHead takes the single frame ParseTernaryArgs built, so the body sees
                        // VarName, ScopedName and ToCheck through env.
                        retVal = ReduceConditional(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(matchresult)).getHead()))), globals);
                    }
                    break;
                case 1:
                    matchresult = ParseBinaryArgs(args, env, globals);
                    bool1 = (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (bool1) {
                        retVal = LookupSecond(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(matchresult)).getHead()))), globals);
                    }
                    break;
                case 2:
                    matchresult = ParseUnarySegment(args, env, globals);
                    bool1 = (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (bool1) {
                        retVal = NilResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(matchresult)).getHead()))), globals);
                    }
                    break;
                case 3:
                    matchresult = ParseHead(args, env, globals);
                    bool1 = (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (bool1) {
                        // When exp is not CallXOperator, the first match frame is evaluated at
                        // once. Otherwise evaluation is wrapped in a flatmap over all match frames
                        // using label 4.
                        bool1 = (exp != ParserSymbols.CallXOperator);
                        if (bool1) {
                            retVal = EvaluateDefinition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(matchresult)).getHead()))), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow2 = matchresult;
                            RuleClosure LOCALVAR3 = this;
                            int LOCALVAR4 = 4;
                            // Only globals is captured; label 4 takes its environment from the
                            // closure itself.
                            object[] LOCALVAR5 = new object[1];
                            LOCALVAR5[0] = globals;
                            retVal = flow2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
                        }
                    }
                    break;
            }
            // Shared fallback for every rule whose match failed. Under CallXOperator the failure
            // becomes an empty stream. Otherwise a SymbolAtom exp is returned unchanged and
            // anything else raises OutOfTheLanguageException carrying exp. For example, rule 1
            // called with three arguments and a symbol s as exp returns s.
            bool1 = (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (bool1) {
                bool1 = (exp == ParserSymbols.CallXOperator);
                if (bool1) {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    bool1 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (bool1) {
                        retVal = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// The copy keeps the rule selector but is bound to the given environment. globals is null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.RuleClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Pattern function used by MatchesPattern to search the Code segment. It matches a form
        /// headed by VariableKeyword whose first operand is a form headed by VarKeyword. It accepts
        /// only when the first operand of the VarKeyword form equals, by the IsEqual function, the
        /// VarName found in the environment. A success binds VarName1, VarRest and Rest in the
        /// pattern-search frame.
        /// </summary>
        [System.Serializable()]
        public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            
            /// <summary>
            /// Matches the VarKeyword form's operand list, which must not be empty. The first
            /// operand is bound as VarName1 and filtered by ResolveMatchResult. Each surviving
            /// frame continues through label 1, which binds the remaining operands as VarRest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream3;
                    RuleClosure.PatternMatcher LOCALVAR4 = this;
                    int LOCALVAR5 = 1;
                    object[] LOCALVAR6 = new object[3];
                    // State for label 1: the operands after the first, then env and globals, in
                    // the order call unpacks them.
                    LOCALVAR6[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                    LOCALVAR6[1] = env;
                    LOCALVAR6[2] = globals;
                    return stream3 = ResolveMatchResult(BindMatchedItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR4, LOCALVAR5, LOCALVAR6));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindListSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Continuation for label 2. It binds the items that follow the VarKeyword form within
            /// the VariableKeyword form's operands as Rest. This Rest belongs to the pattern-search
            /// frame, separate from the Rest bound by the rule match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindTailSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds the VarKeyword form's operands after the first, wrapped in a SegmentAtom,
            /// under VarRest. An empty remainder still yields a binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarRest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            /// <summary>
            /// The first operand of the VariableKeyword form must itself be a VarKeyword form;
            /// otherwise the result is the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LOCALVAR7 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)));
                if ((LOCALVAR7 != null)) {
                    return MatchListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(LOCALVAR7)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Filters a candidate frame by the IsEqual check. An empty candidate or an empty check
            /// result fails. A single result passes the frame unless it is FALSE. A result with
            /// several solutions goes through label 0, which yields the frame once for each
            /// solution that is not FALSE. For example, a check stream of two non-FALSE values
            /// around one FALSE yields the frame twice.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool bool4 = (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (bool4) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream5 = null;
                // matchresult is already a Frame here, since BindMatchedItem returns one, so it is
                // adjoined directly without getHead.
                stream5 = CheckMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                bool4 = (stream5 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (bool4) {
                    stream5 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    bool4 = stream5.isSingletonStream();
                    if (!bool4) {
                        RuleClosure.PatternMatcher LOCALVAR7 = this;
                        int LOCALVAR8 = 0;
                        object[] LOCALVAR9 = new object[1];
                        LOCALVAR9[0] = matchresult;
                        stream5 = stream5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR7, LOCALVAR8, LOCALVAR9));
                    }
                    else {
                        // For a singleton result, the stream object itself is compared with FALSE.
                        bool4 = (stream5 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                        if (bool4) {
                            stream5 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            stream5 = matchresult;
                        }
                    }
                }
                return stream5;
            }
            
            /// <summary>
            /// Applies IsEqual to (VarName VarName1). VarName comes from the rule's environment and
            /// VarName1 from the candidate frame adjoined onto it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.VarName1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            
            /// <summary>
            /// Binds the first operand of the VarKeyword form as VarName1 on the frame built so
            /// far.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName1, exp));
                return cframe;
            }
            
            /// <summary>
            /// Continuation dispatcher for PatternMatcher. It is separate from RuleClosure.call, so
            /// its labels 0 to 2 refer only to the GenericInternalFunction objects created in this
            /// nested class.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
                switch (label) {
                    case 0:
                        // Label 0: state[0] holds the candidate frame, which is returned for each
                        // check result that is not FALSE and dropped for FALSE.
                        if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            retVal = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 1:
                        retVal = MatchTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 2:
                        retVal = MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                }
                return retVal;
            }
            
            /// <summary>
            /// Entry point reached through SchMatcherFuncList; all work is delegated to
            /// MatchWrappedExpression.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchWrappedExpression(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Only a form headed by VariableKeyword can match, and its operand list goes to
            /// MatchSegmentList. For example, a VariableKeyword form with operands (VarKeyword x
            /// r1), t1 and t2, where x equals VarName, yields a frame with VarName1=x, VarRest=(r1)
            /// and Rest=(t1 t2).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LOCALVAR7 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)));
                if ((LOCALVAR7 != null)) {
                    return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(LOCALVAR7)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires at least one operand. The first must pass MatchListItem, and each resulting
            /// frame continues through label 2, which binds the operands after it as Rest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream2;
                    RuleClosure.PatternMatcher LOCALVAR3 = this;
                    int LOCALVAR4 = 2;
                    object[] LOCALVAR5 = new object[3];
                    LOCALVAR5[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr;
                    LOCALVAR5[1] = env;
                    LOCALVAR5[2] = globals;
                    return stream2 = MatchListItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(LOCALVAR3, LOCALVAR4, LOCALVAR5));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
    }
}
