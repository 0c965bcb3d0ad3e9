/*
 * QueryClosure is a closure atom whose behaviour depends on closureid. For ids 0 to 4, apply binds
 * or pattern-matches its argument list, then runs the matching body in the closure's environment
 * extended with the resulting frame, and returns a solution stream or the empty stream. Id 3 reads
 * the user object injections for a component name, looks up a list with GetHash and maps a fresh
 * id-4 closure over it. That id-4 closure appends its argument to ObjectInjections when
 * CompareVbObjectInjection holds between it and some element of ObjectElements. Ids 1 and 2 check
 * that two functor terms carry an equal name, and id 0 answers FALSE for any two-argument call.
 * Matching steps pass frames along streams with flatmap and interleave, and call resumes each step
 * by label, reading the arguments packed into the state array where the continuation was created.
 */
using Zenletia.VBUpgrade;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    /// <summary>
    /// Beyond the base closure's environment, an instance carries only closureid. getcopy rebuilds
    /// an instance with the same id over another environment.
    /// </summary>
    [Serializable]
    public class QueryClosure 
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body-less matcher for id 3: accepts only a three-element argument list and binds its
        /// elements in order to UserComponentCompleteName, ObjectName and ObjectElements in a fresh
        /// frame. Any other length yields the empty stream, which apply treats as no match. The
        /// frame itself is returned as the single solution, and apply takes its head to adjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeTerms(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from PairFrame.nil keeps only these three bindings in the frame; everything
            // else is found through the closure environment once apply adjoins it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The length is checked before any car or cdr, so the three steps below cannot run off
            // the list; for example (a b) and (a b c d) both fail here.
            if (exp.Length() == 3)
            {
                {
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolUserComponentCompleteName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    // Advancing exp after each binding makes the next block bind the following
                    // argument.
                    exp = exp.cdr;
                }
                {
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                {
                    // ObjectElements is later read by TestSegmentMatch through its head, which
                    // must be a SegmentAtom for any element to match.
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectElements, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                // The frame doubles as the solution stream; apply reads its head as the frame.
                return localframe;
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 3. It first resets ComponentInjections to nil and starts ObjectInjections as
        /// Segment applied to an empty list. It then fills ObjectInjections through id-4 closures,
        /// but only when both the user object injections and the GetHash lookup are non-null.
        /// Whatever ObjectInjections holds afterwards is the result.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCountedLoop(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolComponentInjections, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolObjectInjections, env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            
            
            
            // setVariable runs inside the argument to NullP, so ComponentInjections is overwritten
            // with GetVbUserObjectInjections(UserComponentCompleteName) before the null test. The
            // value it returns is what gets tested, and the later steps read the stored value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nullResult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(SymbolTableAtoms.SymbolComponentInjections, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolUserComponentCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            // b is the negation of the null test: FALSE when the injections are null, TRUE
            // otherwise.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b;

            // Truth is judged by comparing the head with Globals.FALSE by reference, so any other
            // head counts as true.
            if (nullResult.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                b = a;

            }
            else b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

            // mapNeeded is the "and" of b and a non-null GetHash result. GetHash is not evaluated
            // at all when b is FALSE, because the else branch sets mapNeeded to FALSE directly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapNeeded;

            if(b.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
            // GetHash receives the list (ObjectName ComponentInjections), built with crossCons
            // onto nil; NullP receives that result wrapped in a one-element list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hashNullResult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolGetHash).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolComponentInjections).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            // A non-FALSE null test means the lookup came back null, so no mapping happens.
            if (hashNullResult.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                mapNeeded = a;

            }
            else mapNeeded = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else mapNeeded = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;




            // Only when both lookups are non-null does MapSegment run. Otherwise the TRUE branch
            // is forced, and ObjectInjections stays the empty segment defined above.
            if (mapNeeded.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The same GetHash call is made again here to produce the list handed to
                // MapSegment, together with a new id-4 closure built over this env. That closure's
                // AppendIfAbsent therefore reaches ObjectElements and ObjectInjections as defined
                // here. forceAllSolutions drives every mapped call; the mapped result itself is
                // dropped, and only the updates to ObjectInjections remain.
                env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(4, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolGetHash).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolComponentInjections).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            }
            else
            {
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            }

            // The result is read back from env rather than from a local, because the id-4 calls
            // above replace ObjectInjections through setVariable.
            return env.lookupVariable(SymbolTableAtoms.SymbolObjectInjections);
        }
        /// <summary>
        /// Matcher for id 4: takes exactly one argument and binds it to ObjectInjection in a fresh
        /// frame, returning that frame as the solution or the empty stream.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The guard passes only a non-nil list whose cdr is nil; for example (x) passes, while
            // () and (x y) both give the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectInjection, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                }
                return localframe;
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 4. It appends ObjectInjection to ObjectInjections when TestSegmentMatch
        /// finds an element of ObjectElements that compares true with it. When no element matches,
        /// it returns TRUE and leaves ObjectInjections unchanged.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendIfAbsent(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b;
            // b is the negation of the match test, so TRUE here means no element matched.
            if (TestSegmentMatch(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                b = a;

            }
            else b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

            // No match leads to the plain TRUE result and no change.
            if (b.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                // The current ObjectInjections is crossAppended with a one-element list holding
                // ObjectInjection, Segment is applied with that list as its arguments, and
                // setVariable stores and returns the result. For example, injections (p) and
                // injection q give Segment applied to (p q).
                return env.setVariable(SymbolTableAtoms.SymbolObjectInjections, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolObjectInjections).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolObjectInjection).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            }
        }
        /// <summary>
        /// Collapses the match stream to TRUE or FALSE by testing it against the empty stream
        /// alone. Only the first solutions from MatchSegmentSplits are ever produced here; the rest
        /// sit behind its promise, which this test never asks for.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentMatch(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head of ObjectElements is the value searched. A head that is not a SegmentAtom
            // makes MatchSegmentAtom return the empty stream, and so FALSE.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseg = env.lookupVariable(SymbolTableAtoms.SymbolObjectElements).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // Matching starts from an empty frame. The S1, X and S2 bindings built during the
            // search are discarded, since only TRUE or FALSE leaves this method.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((solutions = MatchSegmentAtom(iseg, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Dispatches on the runtime type: a SegmentAtom is matched through its segmentValue
        /// compound, and anything else yields no solutions.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            return MatchSegmentCompound((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue()), cframe, env, globals);
        else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with the whole compound as both the current position and the
        /// start of the prefix segment.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentSplits(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of iseg in turn as the element X, left to right, with S1 bound to
        /// the elements before it and S2 to those after. For example, with iseg (a b c) and only b
        /// matching: a fails, S1 grows to (a), b succeeds with S2 bound to (c), and the promise
        /// later resumes at (c) with S1 covering (a b).
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSplits(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // orgframe keeps the incoming frame without S1, so the resumed search can add its own
            // S1 binding to a clean frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame orgframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // The SegmentAtom spans from iseg up to exp, so it starts out empty. The same object
            // is stored in the S1 binding, so setEnd below widens S1 without rebinding.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolS1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tmpseg)));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){

                // On the first position that yields solutions, the method returns at once, before
                // tmpseg can move again. The frames in those solutions therefore keep S1 ending at
                // this position.
                if ((solutions = MatchPatternList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The later splits come from a GenericPromise with label 6. call turns it into
                    // MatchSegmentSplits starting at the next position (state[0].cdr), with the
                    // same iseg and orgframe, and interleave merges its stream with the current
                    // solutions.
                    return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, orgframe, env, globals }));
                }
                else
                {
                    // On failure, the search moves to the next element and extends S1 by one;
                    // after a fails in (a b c), exp is (b c) and S1 covers (a).
                    exp = exp.cdr;
                    tmpseg.setEnd(exp);
                }
            }
            // Reached only once exp is nil, where MatchPatternList returns the empty stream. A
            // list with no matching element, including an empty one, therefore yields no
            // solutions.
            return MatchPatternList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds X to the head of exp and keeps the frame only if ContinueWithBindings proves it.
        /// Each surviving frame goes through label 5 to MatchSegmentHead with the tail, which adds
        /// the S2 binding.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty list offers no element for X, so it fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
               return ContinueWithBindings(BindSingleElement(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the same list both as the remaining elements and as the segment start;
        /// BindSegmentRest builds S2 from the first of these.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to nil, that is, everything after X; after X
        /// = b in (a b c), S2 covers (c). The extended frame is returned as the single solution.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolS2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Filters a candidate frame. If matchresult is non-empty, it proves ProveRemainder in env
        /// adjoined with that frame and yields matchresult once for each non-FALSE result. It
        /// yields the empty stream when matchresult is empty, when the proof yields nothing, or
        /// when the only result is FALSE.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithBindings(
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v;
            // An empty candidate is passed through without running the proof.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                v = null;
                // Adjoining the frame makes X visible to the lookups inside ProveRemainder.
                v = ProveRemainder(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

                if (v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    v =
                      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A single result is decided directly, by comparing the stream object with
                    // Globals.FALSE.
                    if (v.isSingletonStream())
                    {
                        if (v != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            v = matchresult;
                            
                        }
                        else v = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                       
                    }
                    else
                    {
                        // With several results, label 4 maps each one to matchresult or to the
                        // empty stream, so the frame repeats once per non-FALSE result; the
                        // results (TRUE FALSE TRUE) give two copies.
                        v = v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { matchresult}));
                    }
                }
                return v;
            }
        }
        /// <summary>
        /// Applies CompareVbObjectInjection to the list (ObjectInjection X). ObjectInjection comes
        /// from the id-4 binding, and X from the frame adjoined by ContinueWithBindings.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRemainder(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.SymbolCompareVbObjectInjection).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolObjectInjection).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolTableAtoms.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Adds the X binding for the candidate element; the frame returned becomes the matchresult
        /// that ContinueWithBindings filters.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
        }
        /// <summary>
        /// Matcher for id 2. The first argument must pass the VbProp functor check, binding Name
        /// and Rest1. Each resulting frame goes through label 2 to MatchFirstElement with the
        /// remaining arguments, and an empty argument list yields the empty stream.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOfElements(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each call starts from an empty frame, so the bindings come only from these two
            // terms.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
               // exp.cdr, env and globals are packed in that order, matching how label 2 in call
               // reads state.
               return MatchFunctorTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one remaining argument, so the whole argument list must hold exactly
        /// two terms.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes only a non-nil list with a nil cdr; a third argument makes the match fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return
                  MatchFunctorHead(exp.car, cframe, env, globals);
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the second term against SymbolVbProp with wfeFunctorCheckExpression. A non-null
        /// result is used as a compound whose cdr holds the functor's arguments, and null yields
        /// the empty stream.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            // exp is reassigned to the checker's result, so the cast and cdr below act on that
            // value rather than on the original term.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.SymbolVbProp)) != null)
            return
                  MatchAfterFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument of the second term must be equalp to the Name bound from the first
        /// term, and what follows it is bound to Rest2. For example, arguments (n p) then (n q)
        /// match, while (n p) then (m q) fail unless n equalp m.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            // A nil argument list and a name mismatch both fail. The test relies on BindFirstTerm
            // having already put Name into cframe.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolTableAtoms.SymbolName).firstValue().equalp(exp.car)))
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return
                  BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest2 to the second term's arguments after the name, as a SegmentAtom ending at
        /// nil.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolRest2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Checks the first term against SymbolVbProp and hands its argument list to BindFirstTerm;
        /// null from the checker yields the empty stream.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerm(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.SymbolVbProp)) != null)
            return
                  BindFirstTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires at least one argument, binds Name to the first and Rest1 to the rest; arguments
        /// (n p q) give Name n and Rest1 covering (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                }
                
            }
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return
                  BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest1 as a SegmentAtom from exp to nil; its result is the single solution frame
        /// for the first term.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolRest1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Body for id 2: a match alone decides the answer, so it returns TRUE without reading env.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeed(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
              Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Matcher for id 1, with the same two-term shape as id 2 but for SymbolRubyObject terms,
        /// which carry a type before the name. Frames from the first term go through label 0 to
        /// MatchLeadingFirst.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPair(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
               // exp.cdr, env and globals are packed in the order that label 0 in call expects.
               return MatchPairHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one remaining term after the first, so the argument list has exactly
        /// two terms.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFirst(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return
                  MatchLeadingFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the second term against SymbolRubyObject; a non-null result's cdr supplies the
        /// arguments to MatchFunctorRemainder.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFunctor(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
           
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.SymbolRubyObject)) != null)
            return
                  MatchFunctorRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Type2 to the second term's first argument, then requires its next argument to be
        /// equalp to Name from the first term, and binds the rest to Elements2. With (t1 n e) and
        /// (t2 n f), the types may differ; only the names are compared.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRemainder(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolType2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                }
                
            }
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A term with only a type, or with a different name, fails here.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolTableAtoms.SymbolName).firstValue().equalp(exp.car)))
            {
                {
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                }
                
            }
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return
                  BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Elements2 as a SegmentAtom from exp to nil, completing the frame for the second
        /// term.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolElements2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Checks the first term against SymbolRubyObject and hands its arguments to
        /// MatchPairTerms.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairHead(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.SymbolRubyObject)) != null)
            return
                  MatchPairTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Type1 and Name from the first two arguments of the first term, then binds
        /// Elements1 to the rest; fewer than two arguments yield the empty stream.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTerms(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolType1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                }
                
            }
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The name is the second argument here, after the type; MatchFunctorRemainder compares
            // against it.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                }
                
            }
            else{
               return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return
                  BindPairSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Elements1 covers the first term's arguments after the name, ending at nil.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolElements1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Body for id 1: returns TRUE without reading env.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedNoBinding(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
              Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Matcher for id 0: takes exactly two arguments, binding ObjectInjection and
        /// UserObjectElement. The body that follows returns FALSE whatever was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any length other than two gives the empty stream, so the call has no solutions
            // instead of answering FALSE.
            if (exp.Length() == 2)
            {
                {
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectInjection, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                {
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolUserObjectElement, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                return localframe;
            }
            else
            {
                return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 0: returns the constant FALSE and ignores env.
        /// </summary>
        public
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
              Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Resumes a deferred step by label. state holds what was packed when the
        /// GenericInternalFunction or GenericPromise was built, and arg is the current stream
        /// element: a frame for labels 0, 2 and 5, a proof result for label 4, and a solution whose
        /// head is a frame for labels 1 and 3. Label 6 ignores arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            switch  (label)
            {
                case 6:
                    // state is [exp, iseg, orgframe, env, globals]. Taking cdr moves past the
                    // position that just succeeded, so no split is produced twice.
                    flowable = MatchSegmentSplits(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 5:
                    // state is [tail, env, globals]; arg is the frame in which X has been proved.
                    flowable = MatchSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 4:
                    // A FALSE proof result drops the frame; any other result yields the packed
                    // matchresult.
                    if( arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                            flowable = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    // Labels 3 and 1 adjoin the frame to the closure's own env. The result is
                    // stored in the static InternalFunction.addjoinresult and read on the next
                    // line, so every other writer of that static shares it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    flowable = Succeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 2:
                    // Continues id-2 matching with the remaining arguments and the frame from the
                    // first term.
                    flowable = MatchFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    // SucceedNoBinding ignores the environment it is given and returns TRUE for
                    // each frame.
                    flowable = SucceedNoBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 0:
                    // Continues id-1 matching with the remaining arguments and the frame from the
                    // first term.
                    flowable = MatchLeadingFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                
                }
            return
              flowable;
        }
        /// <summary>
        /// Selects the branch apply runs; ids 0 to 4 are handled, and getcopy carries the value
        /// over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only env reaches the base closure.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid, then its body in env adjoined with the first match
        /// frame. exp is compared with SymbolCallXOperator: for ids 1 and 2 it chooses per-frame
        /// mapping, and on a failed match it decides what is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null, matchsolution = null;
            switch (this.closureid)
            {
                case 4:
                    // Id 4 matcher: a single argument bound to ObjectInjection.
                    matchsolution = BindSingleTerm(args, env, globals);
                    if (matchsolution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Only the head frame is used; BindSingleTerm yields at most one frame.
                        solutions = AppendIfAbsent(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchsolution.getHead()), globals);
                    }
                    break;
                case 3:
                    // Id 3: ExecuteCountedLoop runs with the three bindings visible, and its
                    // returned ObjectInjections becomes the solution.
                    matchsolution = BindThreeTerms(args, env, globals);
                    if (matchsolution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        solutions = ExecuteCountedLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchsolution.getHead()), globals);
                    }
                    break;
                case 2:
                    matchsolution = MatchPairOfElements(args, env, globals);
                    if (matchsolution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // When exp is not the call-x operator, the body runs once on the first
                        // frame. Otherwise every frame passes through label 3, giving one TRUE per
                        // frame.
                        if (exp != SymbolTableAtoms.SymbolCallXOperator)
                        {
                            solutions = Succeed(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchsolution.getHead()), globals);

                        }
                        else
                        {
                            // globals is the only state label 3 needs, because the environment
                            // comes from the closure itself.
                            solutions = matchsolution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matchsolution = MatchLeadingPair(args, env, globals);
                    if (matchsolution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Same choice as for id 2, using label 1 for the per-frame path.
                        if (exp != SymbolTableAtoms.SymbolCallXOperator)
                        {
                            solutions = SucceedNoBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchsolution.getHead()), globals);
                        }
                        else
                        {
                            solutions = matchsolution.flatmap(new
                            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    matchsolution = BindTwoTerms(args, env, globals);
                    if (matchsolution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Id 0 answers FALSE whenever two arguments are supplied.
                        solutions = Fail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchsolution.getHead()), globals);
                    }
                    break;
                
            }
            // No match: the result depends only on exp.
            if (matchsolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp != SymbolTableAtoms.SymbolCallXOperator)
                {
                    // Outside call-x use, a failed match means no solutions.
                    solutions =
                      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // With the call-x operator, a SymbolAtom exp is returned as the solution
                    // itself, and any other exp raises OutOfTheLanguageException.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        solutions = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return
              solutions;
        }
        /// <summary>
        /// The copy keeps closureid over the given env; globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(this.closureid, env, null);
        }
    }
}
