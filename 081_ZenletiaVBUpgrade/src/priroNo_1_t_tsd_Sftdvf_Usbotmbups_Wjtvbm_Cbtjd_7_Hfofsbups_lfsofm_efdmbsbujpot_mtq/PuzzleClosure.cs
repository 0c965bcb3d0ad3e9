/*
 * Implements four pattern-matching closures over s-expressions, and closureid picks which one
 * apply runs. Each apply call first matches the argument list into a frame of keyword bindings. It
 * then evaluates a body against the closure's environment extended with that frame. Matching
 * produces streams of frames: segment variables are SegmentAtom objects whose end mark moves as a
 * loop consumes elements, alternatives are joined with interleave and GenericPromise, and
 * follow-on matching is chained with flatmap and GenericInternalFunction. Both deferred kinds
 * re-enter the class through call, whose integer label picks the method to resume and whose state
 * array carries the captured arguments. When no frame matches, apply falls back on the expression
 * it was handed.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
    using System;
    
    
    /// <summary>
    /// A serializable closure atom whose behaviour depends entirely on closureid: apply handles ids
    /// 0 to 3, each pairing one argument matcher with one body. The environment that bodies extend
    /// is the base class's env, set through the constructor. getcopy keeps the id, so a copied
    /// closure runs the same body against another environment.
    /// </summary>
    [System.Serializable()]
    public class PuzzleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Matches an argument list of exactly five elements and binds them in order to Attributes,
        /// AccessQuery, TypeName, Elements and IsNativeTypeQuery. For example, (a b c d e) binds
        /// Attributes=a and IsNativeTypeQuery=e, while a list of four or six elements gives the
        /// empty stream. Closure 3 in apply uses this frame for SolveDwellingPuzzle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame and keeps the frame that each addBinding call
            // returns, so every binding is added on top of the previous ones.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Checking the length once up front means each of the five car reads below has an
            // element to read.
            if ((exp.Length() == 5))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.AccessQuery, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Elements, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.IsNativeTypeQuery, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // A Frame is itself a Flowable, so the frame is returned directly as the success
                // value. Callers detect failure only by comparing against KStream.theEmptyStream.
                return frame;
            }
            else
            {
                // The empty stream is the one failure signal here; apply reacts to it with its
                // fallback on exp.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 3, run in an environment where BindFiveVariables' frame has been
        /// adjoined. It first copies IsNativeTypeQuery into ProcessingNativeTypeDecl, then returns
        /// StructureType applied to an argument list built from the ResResult of each bound value.
        /// The null passed as the second apply argument is the expression slot that apply's own
        /// fallback inspects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDwellingPuzzle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called on the assignment's result right away, so
            // ProcessingNativeTypeDecl is updated before the StructureType call below is built and
            // run.
            env.setVariable(KeywordSymbols.ProcessingNativeTypeDecl, env.lookupVariable(KeywordSymbols.IsNativeTypeQuery)).forceAllSolutions();
            // Attributes, AccessQuery and Elements results are spliced in with crossAppend, while
            // the TypeName result is added as one element with crossCons. For example, if
            // ResResult yields (p) for Attributes, (q) for AccessQuery, T for TypeName and (e1 e2)
            // for Elements, StructureType receives (p q T e1 e2).
            return env.lookupVariable(KeywordSymbols.StructureType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Attributes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.AccessQuery).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.TypeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Elements).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Matcher for closure 1. It binds the first element to Attributes and the second to
        /// ClassName. It passes the third to EvaluateCheckedExpression, then matches what follows
        /// with EvaluateSegmentFromFrame. For (A N X i1 d1 d2 m), where X passes the ExtendsKey
        /// check, i1 passes the RImplementation type test and d1 does not, the frame holds
        /// TheExtends=X, Extends=X's operands, ClassImp=[i1], ClassDecls=[d1 d2] and Modifiers=m.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTwoAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each element is checked for presence before its car is read. Running out early at
            // any of the three steps gives the empty stream rather than an error.
            bool notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (notEmpty)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (notEmpty)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ClassName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                // Reached when the list has only one element.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (notEmpty)
            {
                // The third element is matched against the frame that already holds Attributes and
                // ClassName, so every frame it yields carries all three bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkedFrames = this.EvaluateCheckedExpression(exp.car, frame, env, globals);
                // Label 11 captures the list after the third element. call passes each frame
                // produced above as arg, cast to Frame, into EvaluateSegmentFromFrame.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals });
                // flatmap runs the rest of the match once per frame from checkedFrames and merges
                // the results into one stream, so several ways of matching the third element can
                // each lead to complete frames.
                return checkedFrames.flatmap(continuation);
            }
            else
            {
                // A list of exactly two elements ends here, because the third step has nothing to
                // match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the ClassImp segment at the current list position by passing the same list as
        /// both the segment start and the cursor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFromFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSequenceWithSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ClassImp to the longest leading run of elements that pass MatchTypeOrEmpty, then
        /// hands the remainder to EvaluateSequenceFrom. For (i1 i2 d m), with i1 and i2 passing the
        /// test, ClassImp covers i1 i2 and matching resumes at (d m). The run is greedy: once an
        /// element fails, no shorter prefix is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Element tests run against oldCframe, the frame without the ClassImp binding. cframe
            // carries that binding into the later matching steps.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
            // The segment is created empty (start and end are the same cell) and bound before the
            // loop. Because the binding holds this same object, each later setEnd widens what
            // ClassImp refers to.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ClassImp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frames = this.MatchTypeOrEmpty(exp.car, oldCframe, env, globals);
                bool matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched)
                {
                    exp = exp.cdr;
                    // If the test produced exactly one frame, the loop carries on with that frame.
                    // Otherwise each alternative frame is handed to a continuation so that none is
                    // lost.
                    matched = frames.isSingletonStream();
                    if (matched)
                    {
                        oldCframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())));
                    }
                    else
                    {
                        // exp has already been advanced past the matched element. The continuation
                        // (label 10) restarts this method from there with the same segment start
                        // iseg, and call supplies each alternative frame as arg.
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals });
                        return frames.flatmap(continuation);
                    }
                }
                else
                {
                    // The first element that fails the type test ends ClassImp. Matching continues
                    // from that element with cframe, which holds the ClassImp binding.
                    return this.EvaluateSequenceFrom(exp, cframe, env, globals);
                }
                // The end mark moves only after exp has been advanced, so the segment now includes
                // the element just accepted.
                segmentAtom.setEnd(exp);
            }
            // Reached when every remaining element passed the type test. The list is then nil,
            // EvaluateSingleton rejects nil, and the whole match yields the empty stream: at least
            // one element must be left over for Modifiers.
            return this.EvaluateSequenceFrom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element with AMHelper.isType against RImplementation. It returns the given
        /// frame unchanged, with no new binding, on success and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isType = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(KeywordSymbols.RImplementation, exp, env, globals);
            if ((isType == false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Starts the ClassDecls segment at the first element that ended the ClassImp run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ClassDecls to every element except the last and Modifiers to the last. For (d1 d2
        /// m), the loop rejects (d1 d2 m) and (d2 m) while widening ClassDecls to d1 d2, then (m)
        /// matches. An empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame without the ClassDecls binding is kept so that a resumed search through
            // label 9 binds a fresh segment instead of reusing this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // As with ClassImp, the segment is bound while still empty and widened in place by
            // setEnd.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ClassDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // EvaluateSingleton succeeds only when exactly one element is left, so the only
                // position that can match is the final element.
                frames = this.EvaluateSingleton(exp, cframe, env, globals);
                bool found = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((found == true))
                {
                    // Label 9 resumes at exp.cdr; call applies the cdr itself from the stored exp.
                    // Since a match happens only at the last element, that resumption starts from
                    // nil and yields nothing, so this method produces at most one frame.
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, oldCframe, env, globals }));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // Reached with exp nil, either from an empty input or after the loop.
            // EvaluateSingleton rejects nil, so the result is the empty stream.
            return this.EvaluateSingleton(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on a one-element list, binding Modifiers to that element. For example, (m)
        /// matches, while () and (a b) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool notSingleton = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((notSingleton == false))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds TheExtends to the whole third element before checking its shape. Label 8 then runs
        /// ExpressionInFrame on that element for the resulting frame, so a successful frame holds
        /// both TheExtends and Extends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.TheExtends, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            // The frame stands in as the stream that flatmap iterates over.
            frames = cframe;
            // State layout is [exp, env, globals]; call reads them in that order and takes the
            // frame from arg.
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, env, globals });
            return frames.flatmap(continuation);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ResolveFunctorCall(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression is expected to return null when exp is rejected for
        /// ExtendsKey. Otherwise it returns a compound whose cdr holds the operands. A rejection
        /// makes the third element, and so the whole closure-1 match, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ExtendsKey);
            if ((exp != null))
            {
                // cdr drops the functor position and keeps only the operands.
                return this.EvaluateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The operand list serves as both the segment start and the cursor, matching the other
            // segment entry points.
            return this.BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Extends to a segment running from the first operand to the end of the list (end
        /// mark nil), so it covers every operand. It may be empty; ExecuteDwellingConstraints later
        /// tests that with EmptySegmentQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Extends, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Body of closure 1. It runs four forced steps in a fixed order: an internal-constructor
        /// check that may extend ClassDecls, initialising StaticConst to an empty segment, possibly
        /// replacing StaticConst with generated main-invocation code, then defining and
        /// post-processing ObjectUnit. The order matters because later steps read what earlier
        /// steps set: ModuleHasMainQuery and the ObjectUnit build both read ClassDecls, and
        /// ObjectUnit includes StaticConst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDwellingConstraints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Queries the value bound to ActivexComponentsManager with
            // NeedsConstructorInternalQuery for ClassName. The head is compared by reference with
            // Globals.FALSE, so only that exact object means no internal constructor is needed;
            // any other head leads to CollectSolutionsAndAdjoin.
            bool noInternalConstructor = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.NeedsConstructorInternalQuery, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(env.lookupVariable(KeywordSymbols.ClassName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorResult;
            if ((noInternalConstructor == true))
            {
                constructorResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                // CollectSolutionsAndAdjoin appends an empty internal constructor to ClassDecls
                // only when no matching initializer declaration is found among them.
                constructorResult = this.CollectSolutionsAndAdjoin(env, globals);
            }
            // Forcing here completes any ClassDecls change before the steps that read it.
            // StaticConst is then defined as Segment applied to nil, so it starts as an empty
            // segment.
            constructorResult.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(KeywordSymbols.StaticConst, env.lookupVariable(KeywordSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable needsMain;
            // Asks the same manager value, with no arguments, whether the project needs a main
            // invocation. Any head other than Globals.FALSE counts as yes.
            bool projectNeedsMain = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.PrjNeedMainInvocationQuery, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if ((projectNeedsMain == true))
            {
                // ModuleHasMainQuery is applied to the ClassDecls value, which may already hold
                // the appended constructor.
                bool moduleHasMain = env.lookupVariable(KeywordSymbols.ModuleHasMainQuery).apply(env.lookupVariable(KeywordSymbols.ClassDecls).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // needsMain ends up TRUE only when the project needs a main invocation and the
                // module has none. If the project needs one and the module has one, it is FALSE.
                // If the project does not need one, it is FALSE regardless of the module.
                if ((moduleHasMain == true))
                {
                    needsMain = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    needsMain = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
            else
            {
                needsMain = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainResult;
            // needsMain always holds one of the two Globals values here, so reading its head
            // chooses between them.
            if ((needsMain.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                mainResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                // Replaces the empty StaticConst segment with the result of
                // GeneratesMainInvokationCode for ClassName, obtained through the manager value.
                mainResult = env.setVariable(KeywordSymbols.StaticConst, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GeneratesMainInvokationCode, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(env.lookupVariable(KeywordSymbols.ClassName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            }
            // Forcing ensures StaticConst holds its final value before ObjectUnit is defined from
            // it. ObjectUnit is ClassType applied to, in order: the Attributes result spliced in,
            // ClassName, the Modifiers result spliced in, a one-element segment wrapping
            // TheExtends (only when EmptySegmentQuery reports Extends non-empty, otherwise an
            // empty segment), then ClassImp, the MapSegment result, ClassDecls and StaticConst,
            // each spliced in.
            mainResult.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(KeywordSymbols.ObjectUnit, env.lookupVariable(KeywordSymbols.ClassType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Attributes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.ClassName).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(((env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.Extends).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.TheExtends).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : env.lookupVariable(KeywordSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.ClassImp).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.MapSegment).apply(new PuzzleClosure(2, env, globals).crossCons(env.lookupVariable(KeywordSymbols.HashtableToSegment).apply(env.lookupVariable(KeywordSymbols.PropertyChangedCalls).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.ClassDecls).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(KeywordSymbols.StaticConst).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // The MapSegment call in ObjectUnit's definition receives a new closure 2 bound to
            // this environment together with HashtableToSegment's result for PropertyChangedCalls,
            // so closure 2 is the function MapSegment is handed. ObjectUnit is then passed through
            // ProcessObjectUnit and rebound to the result, and forcing completes that before the
            // lookup below.
            env.setVariable(KeywordSymbols.ObjectUnit, env.lookupVariable(KeywordSymbols.ProcessObjectUnit).apply(env.lookupVariable(KeywordSymbols.ObjectUnit).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
            // Returns the post-processed ObjectUnit rather than the value ClassType built.
            return env.lookupVariable(KeywordSymbols.ObjectUnit);
        }
        
        /// <summary>
        /// Matcher for closure 2. A one-element list binds XSymbol to its element; an empty list or
        /// one with two or more elements gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool notSingleton = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((notSingleton == false))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 2. It applies VbEventDeclKey to a four-element list: Globals.TRUE, a
        /// segment holding the PublicModifierKey result, Car applied to XSymbol, and an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpectedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.VbEventDeclKey).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.PublicModifierKey).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.Car).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Looks for a VbSubDeclKey declaration inside the ClassDecls segment whose operands
        /// include a VoidKey element followed by one of the four initializer names. Only whether at
        /// least one match exists is used. With no match, the empty-constructor declaration
        /// obtained through GetEmptyInternalConstructor is appended to ClassDecls and the
        /// setVariable result is returned. With a match, Compound.nil is returned, and the caller
        /// only forces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSolutionsAndAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the ClassDecls value is examined. If it is not a SegmentAtom,
            // EvaluateSegmentAtom gives the empty stream and the constructor is appended.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp classDecls = env.lookupVariable(KeywordSymbols.ClassDecls).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            frames = this.EvaluateSegmentAtom(classDecls, frame, env, globals);
            // Only the first step of the stream is compared with the empty stream; the remaining
            // deferred alternatives are never expanded.
            bool found = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if ((found == false))
            {
                frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Adjoins a frame taken from PairFrame.nil to the local env before ClassDecls is
                // updated through it.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead()))));
                // The new ClassDecls is Segment applied to the old ClassDecls with the constructor
                // declaration appended as a final one-element list.
                return env.setVariable(KeywordSymbols.ClassDecls, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.ClassDecls).crossAppend(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetEmptyInternalConstructor, env.lookupVariable(KeywordSymbols.ActivexComponentsManager)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            }
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom and searches the list it covers, obtained from segmentValue.
        /// Any other value counts as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return this.EvaluateSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)))).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment's list serves as both the S0 start and the cursor.
            return this.InterleaveSegmentArguments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position in the list as a candidate declaration, with S0 bound to the
        /// elements before it. The first success is returned together with a deferred search (label
        /// 7) from the next position, so every matching position can yield a frame. For (a D b)
        /// where D matches, S0 covers a and S1 covers b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The resumed search starts from the frame without S0, so it binds a new S0 segment
            // that also covers the element skipped here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.S0, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // EvaluateArgumentList tests the element at the cursor and binds S1 to whatever
                // follows it.
                frames = this.EvaluateArgumentList(exp, cframe, env, globals);
                bool found = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((found == true))
                {
                    // State layout is [exp, iseg, oldCframe, env, globals]; call advances to
                    // exp.cdr before resuming.
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, oldCframe, env, globals }));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // Reached once the list is used up; EvaluateArgumentList rejects nil, so the result is
            // the empty stream.
            return this.EvaluateArgumentList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head element must pass ResolveOperator. Label 6 then binds S1 to the remaining
        /// elements for each frame the head produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((notEmpty == true))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable operatorFrames = this.ResolveOperator(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals });
                return operatorFrames.flatmap(continuation);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindArgumentSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S1 to a segment covering all of exp through to the end. It may be empty when the
        /// candidate was the last element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Accepts only an element that WfeHelper.wfeFunctorCheckExpression accepts for
        /// VbSubDeclKey, and continues with that element's operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey);
            if ((exp != null))
            {
                return this.EvaluateOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveOperatorArguments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Modifs to the operands before the first position where EvaluateOperatorStep
        /// succeeds. Later positions are tried through label 5. For operands (m1 V
        /// ClassInitializeName r1), where V is accepted as a bare VoidKey form, Modifs covers m1
        /// and Rest covers r1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Modifs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frames = this.EvaluateOperatorStep(exp, cframe, env, globals);
                bool found = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((found == true))
                {
                    // Same resumption scheme as the S0 search: label 5 moves past exp and rebinds
                    // Modifs starting from oldCframe.
                    return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, oldCframe, env, globals }));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // Reached with exp nil after the loop; EvaluateOperatorStep rejects nil.
            return this.EvaluateOperatorStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element at the cursor must be a VoidKey form with no operands. Label 4 then requires
        /// one of the initializer names to follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((notEmpty == true))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headFrames = this.ResolveWfeExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals });
                return headFrames.flatmap(continuation);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one element after the VoidKey form. Its head must equal one of four
        /// name constants, and label 3 binds Rest to what follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool notEmpty = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((notEmpty == true))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headFrames = this.EvaluateCallHead(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals });
                return headFrames.flatmap(continuation);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindExpressionSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a segment covering all of exp; it may be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Tests exp against ClassInitializeName first. Label 2 then tests
        /// ClassInitializeRenamedName, label 1 FormInitializeName and label 0 NewName, each joined
        /// by interleave. Every test returns the unchanged frame on success, so a name equal to any
        /// of the four yields a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            frames = this.MatchFourthLiteral(exp, cframe, env, globals);
            return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, oldCframe, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // equalp compares exp with SexpressionConstants.NewName; on a match the frame is
            // returned unchanged, with no binding added.
            bool differs = (exp.equalp(SexpressionConstants.NewName) == false);
            if ((differs == true))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool differs = (exp.equalp(SexpressionConstants.FormInitializeName) == false);
            if ((differs == true))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool differs = (exp.equalp(SexpressionConstants.ClassInitializeRenamedName) == false);
            if ((differs == true))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool differs = (exp.equalp(SexpressionConstants.ClassInitializeName) == false);
            if ((differs == true))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Accepts only an element that WfeHelper.wfeFunctorCheckExpression accepts for VoidKey,
        /// and RequireEmptyTail then rejects it if it has any operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VoidKey);
            if ((exp != null))
            {
                return this.RequireEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds, returning the frame unchanged, only for an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isEmpty = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((isEmpty == true))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matcher for closure 0. A one-element list binds Exps; any other length gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool notSingleton = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((notSingleton == false))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 0. Starting from Exps, it chains calls from the innermost outwards:
        /// ChangePreviousSubDecl with FinalizeName and FinalizeRenamedName, then
        /// ChangePreviousCallsFromTo for the Finalize pair, the ClassInitialize pair and the
        /// ClassTerminate pair in that order, then ChangeInitialize and finally ChangeTerminate.
        /// Each step receives the previous result as its last argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDistinctnessConstraint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.ChangeTerminate).apply(env.lookupVariable(KeywordSymbols.ChangeInitialize).apply(env.lookupVariable(KeywordSymbols.ChangePreviousCallsFromTo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.ClassTerminateName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.ClassTerminateRenamedName)).crossCons(env.lookupVariable(KeywordSymbols.ChangePreviousCallsFromTo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.ClassInitializeName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.ClassInitializeRenamedName)).crossCons(env.lookupVariable(KeywordSymbols.ChangePreviousCallsFromTo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.FinalizeName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.FinalizeRenamedName)).crossCons(env.lookupVariable(KeywordSymbols.ChangePreviousSubDecl).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.FinalizeName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionConstants.FinalizeRenamedName)).crossCons(env.lookupVariable(KeywordSymbols.Exps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Resumes a deferred step. Labels used with flatmap (12, 11, 10, 8, 6, 4, 3) receive the
        /// current frame in arg. Labels used with interleave promises (9, 7, 5, 2, 1, 0) ignore arg
        /// and rebuild everything from state. A label outside 0 to 12 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            object[] nextState;
            switch (label)
            {
                case 12:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, a field shared across closures, before
                    // ExecuteDwellingConstraints runs with it. Here arg is one frame from
                    // BindFirstTwoAndRest's stream.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    result = this.ExecuteDwellingConstraints(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 11:
                    result = this.EvaluateSegmentFromFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 10:
                    result = this.EvaluateSequenceWithSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 9:
                    // state[0] holds the position that matched, so the cdr taken here resumes the
                    // search one element later.
                    result = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 8:
                    result = this.ExpressionInFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    result = this.InterleaveSegmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 6:
                    result = this.EvaluateArgumentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    result = this.InterleaveOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 4:
                    result = this.EvaluateCallChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    result = this.BindExpressionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    // Third link of the initializer-name chain: ClassInitializeRenamedName is
                    // tried now, and the same state is copied forward for label 1.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFrames = this.MatchThirdLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    nextState = new object[] { state[0], state[1], state[2], state[3] };
                    result = thirdFrames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, nextState));
                    break;
                case 1:
                    // Second-to-last link: FormInitializeName is tried, with NewName deferred to
                    // label 0.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondFrames = this.MatchSecondLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    nextState = new object[] { state[0], state[1], state[2], state[3] };
                    result = secondFrames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, nextState));
                    break;
                case 0:
                    // Last alternative, with no further promise; a mismatch here ends the chain.
                    result = this.MatchFirstLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the matcher and body pair in apply: 0 for Exps, 1 for the class-shaped pattern,
        /// 2 for XSymbol, 3 for the five-variable pattern.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env reaches the base class; it becomes the env that apply and call adjoin frames
        /// to.
        /// </summary>
        public PuzzleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher for closureid on args and, if it succeeds, evaluates the body in
        /// this.env extended by the first matched frame only. For closure 1, when exp is the
        /// CallXOperator object itself, every matched frame is passed to the body through label 12
        /// instead.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool matched;
            switch (this.closureid)
            {
                case 2:
                    frames = this.BindSingleArgument(args, this.env, globals);
                    matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (matched)
                    {
                        // Only the head frame is used, so a second way of matching a single
                        // argument would be ignored.
                        result = this.BuildExpectedResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                    }
                    break;
                case 3:
                    frames = this.BindFiveVariables(args, this.env, globals);
                    matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (matched)
                    {
                        result = this.SolveDwellingPuzzle(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                    }
                    break;
                case 1:
                    frames = this.BindFirstTwoAndRest(args, this.env, globals);
                    matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (matched)
                    {
                        // This is a reference comparison, so only the CallXOperator object itself
                        // selects the all-frames path.
                        if ((((object)(exp)) != ((object)(KeywordSymbols.CallXOperator))))
                        {
                            result = this.ExecuteDwellingConstraints(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                        }
                        else
                        {
                            // Label 12's state holds only globals; call rebuilds the environment
                            // from this.env and each frame.
                            Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals });
                            result = frames.flatmap(continuation);
                        }
                    }
                    break;
                case 0:
                    frames = this.BindFirstOperand(args, this.env, globals);
                    matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (matched)
                    {
                        result = this.BuildDistinctnessConstraint(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                    }
                    break;
            }
            // Fallback when the matcher failed. CallXOperator gets the empty stream, a SymbolAtom
            // expression is returned as the result, and any other expression raises
            // OutOfTheLanguageException.
            if ((frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((((object)(exp)) == ((object)(KeywordSymbols.CallXOperator))))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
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
        /// Produces a closure with the same closureid bound to the given environment; null is
        /// passed for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PuzzleClosure(this.closureid, env, null);
        }
    }
}
