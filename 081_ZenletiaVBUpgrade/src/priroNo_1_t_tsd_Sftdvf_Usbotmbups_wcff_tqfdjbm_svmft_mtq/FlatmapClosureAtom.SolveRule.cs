/*
 * A rule closure that rewrites a declaration into a new sub declaration and tests whether an
 * assignment has the expected shape. SolveRule does the rewrite by calling functions looked up in
 * the environment, such as Segment, AmpDimList, AmpSeq and AmpSubDecl, and it reads and writes the
 * TheOtherDims variable along the way. HasAnySolution starts a chain of small matchers. Each
 * matcher checks for one head symbol, passes the remaining arguments to the next matcher, and
 * returns either a binding Frame (one solution) or KStream.theEmptyStream (no solution). BindPair
 * and MatchPair bind Decltype, and for BindPair also Value, from a list of arguments, and
 * ProveGoal and GetResultVariable read those bindings back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public partial class FlatmapClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Runs in three forced steps, then returns a lazy result. It first fixes TheOtherDims,
        /// then records the initialisation value through SetInitializationValue, and finally builds
        /// the result. Because TheOtherDims is defined before it is set or read, the later steps
        /// find it in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TheOtherDims, env.lookupVariable(SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyCheck;
            // Splices OtherDims1 and OtherDims2 into one Segment and passes that segment as the
            // single argument to EmptySegment. The head of the answer is compared with
            // Globals.FALSE by reference, so any value other than that exact object counts as
            // "empty".
            if (((object)(env.lookupVariable(SymbolCatalog.EmptySegment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.OtherDims1).crossAppend(env.lookupVariable(SymbolCatalog.OtherDims2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                // EmptySegment reported an empty segment, so there are no leftover dims, and
                // emptyCheck is set to FALSE.
                emptyCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                // TRUE means at least one dim is left in OtherDims1 or OtherDims2. The next
                // statement then sets TheOtherDims to Segment(Remtypers ++ [AmpDimList(Mods ++
                // OtherDims1 ++ OtherDims2)] ++ Comm). When emptyCheck is FALSE, that statement
                // only yields TRUE, and TheOtherDims stays the empty segment. For example, if
                // OtherDims1 is (a) and OtherDims2 is (b), the dim list is built from Mods, a and
                // b.
                emptyCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((((object)(emptyCheck.getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.TheOtherDims, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Remtypers).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Mods).crossAppend(env.lookupVariable(SymbolCatalog.OtherDims1).crossAppend(env.lookupVariable(SymbolCatalog.OtherDims2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.Comm).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))).forceAllSolutions();
            // Calls the SetInitializationValue function carried by Decl with two arguments. The
            // first is CheckCollection applied to Decl's TypePredicate and Value. The second is
            // the TRUE/FALSE result of HasAnySolution. The call is forced, so it takes effect
            // before the return expression is built.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInitializationValue, env.lookupVariable(SymbolCatalog.Decl)).apply(env.lookupVariable(SymbolCatalog.CheckCollection).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypePredicate, env.lookupVariable(SymbolCatalog.Decl)).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(this.HasAnySolution(env, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Returns AmpSubDecl(Sub ++ [AmpSeq(...)]). The AmpSeq arguments are, in order: S1,
            // then TheOtherDims, then RemoveSetNothing applied to Decl's name and CodeBetween
            // (spliced in), then Remtypers, then AmpDimList(Mods ++ [Decl]), then Comm, then S2.
            // The result is lazy: unlike the earlier steps, it is not forced here.
            return env.lookupVariable(SymbolCatalog.AmpSubDecl).apply(env.lookupVariable(SymbolCatalog.Sub).crossAppend(env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.TheOtherDims).crossAppend(env.lookupVariable(SymbolCatalog.RemoveSetNothing).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.CodeBetween).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(SymbolCatalog.Remtypers).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Mods).crossAppend(env.lookupVariable(SymbolCatalog.Decl).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.Comm).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Answers TRUE or FALSE depending on whether the head of Assign matches the pattern
        /// checked by MatchExpression. Only the first element of Assign is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasAnySolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp assignHead = env.lookupVariable(SymbolCatalog.Assign).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Matching starts from the empty frame, so a successful match yields only the bindings
            // that the matchers themselves add.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Success is any result that is not the theEmptyStream object itself, checked by
            // reference. A returned Frame counts as a solution.
            if ((((object)((result = this.MatchExpression(assignHead, frame, env, globals))) != (((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts only expressions headed by AmpSet and hands their argument list to MatchBody.
        /// Anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // In this class, a null result from wfeFunctorCheckExpression means the functor did
            // not match. On success, exp is reassigned to the checked compound, and its cdr is the
            // argument list.
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSet))) != null)) {
                return MatchBody((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the argument list twice into BindSegment, once as the expression and once as the
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Ss to a SegmentAtom built from the whole argument list and nil, then returns
            // the extended frame as the single solution. No element of the list is checked, so any
            // AmpSet form matches, including one with no arguments.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ss, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Matches a list shaped (decltype x). It binds Decltype to the first element, then
        /// requires exactly one more element, which must match MatchTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty list has no decltype to bind, so it fails immediately.
            bool isEmpty = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if ((!(isEmpty))) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decltype, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element is taken, the remainder must hold exactly one element. Both
            // an empty remainder and one with two or more elements fail.
            isEmpty = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if ((!(isEmpty))) {
                // The frame that already holds Decltype is threaded into MatchTail, so later
                // bindings are added on top of it. For example, (T (AmpNew x)) binds Decltype to T
                // and then matches (AmpNew x).
                return this.MatchTail(exp.car, bindings, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an AmpNew form and passes its arguments to MatchSingle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNew))) != null)) {
                return this.MatchSingle((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires exactly one argument. An empty argument list, or one with two or more
            // entries, gives the empty stream.
            if ((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Matches the one argument through InterleaveMatch, starting from the frame built so
            // far.
            return this.InterleaveMatch(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// Combines two sources of solutions. The first is the eager results of MatchCompound. The
        /// second is a deferred alternative: a GenericPromise on this object with index 1 and the
        /// same expression, frame, environment and globals. The interleave call mixes the two
        /// streams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Captures the frame as it was on entry, so the deferred alternative starts from the
            // same bindings as the first match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = this.MatchCompound(exp, cframe, env, globals);
            return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                        exp,
                        startFrame,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Delegates directly to MatchLiteral with unchanged arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchLiteral(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only an AmpType form and passes its arguments to MatchKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType))) != null)) {
                return MatchKeyword((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when the argument list has exactly one element and that element is
            // equalp to CollectionAtom. On success it returns the incoming frame unchanged, with
            // no new bindings. An empty list, extra elements or any other atom fail.
            if (!((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((object)(exp.cdr)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!exp.car.equalp(KeywordAtoms.CollectionAtom))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an AmpTypeDot form and passes its arguments to FlatMapMatches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot))) != null)) {
                return this.FlatMapMatches((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument with MatchOperandList. Each frame this produces is then
        /// passed through a GenericInternalFunction on this object with index 0, which is given the
        /// remaining arguments, the environment and the globals. flatmap joins the streams that
        /// come back into one result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) != (((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                // The first operand must be (AmpId VbaAtom), which is checked by MatchOperandList
                // and MatchOperatorList. This match adds no bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable operandMatches = this.MatchOperandList(exp.car, cframe, env, globals);
                return operandMatches.flatmap(
                 new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                     exp.cdr,
                     env,
                     globals}));
            }
            // An AmpTypeDot form with no arguments has nothing to match, so it yields no
            // solutions.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a list of exactly one element and matches that element with MatchOperand. Empty
        /// or longer lists fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((object)(exp.cdr)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchOperand(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only an AmpId form and passes its arguments to MatchOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId))) != null)) {
                return this.MatchOperator((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The same test as MatchKeyword: the form passes only with exactly one argument that
            // is equalp to CollectionAtom, and then the frame is returned unchanged.
            if (!((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((object)(exp.cdr)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!exp.car.equalp(KeywordAtoms.CollectionAtom))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Like MatchOperand, it accepts only an AmpId form, but it sends the arguments to
        /// MatchOperatorList, which expects a different atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId))) != null)) {
                return this.MatchOperatorList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passes only when the single argument is equalp to VbaAtom, returning the frame
            // unchanged. Any other shape or atom gives the empty stream.
            if (!((((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((object)(exp.cdr)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!exp.car.equalp(KeywordAtoms.VbaAtom))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the AmpNew function from the environment to a one-element list holding the
        /// current Decltype binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.AmpNew).apply(env.lookupVariable(SymbolCatalog.Decltype).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Binds the two elements of a two-element list: the first to Decltype and the second to
        /// Value. The resulting frame is the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length must be exactly 2. For example, (T v) binds Decltype to T and Value to v,
            // while a list of one or three elements gives no solution.
            if ((exp.Length() == 2)) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decltype, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                bindings =
                bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return bindings;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reads back the Value binding, such as the one BindPair creates, from the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.Value);
        }
    }
}
