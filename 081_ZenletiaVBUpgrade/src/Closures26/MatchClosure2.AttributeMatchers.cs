/*
 * Pattern-matches s-expression lists against fixed shapes, with one method per sub-pattern. Each
 * method takes the list or element still to match plus the current binding frame and returns a
 * Flowable: the frame itself for a single success, KStream.theEmptyStream for failure, or a
 * combined stream when several outcomes are possible. A functor call is matched by checking its
 * head with WfeHelper.wfeFunctorCheckExpression and handing the argument list to a method that
 * consumes elements left to right, calling the next step directly or through flatmap with a
 * numbered GenericInternalFunction that receives the remaining list. Segment variables (X, S0, S2,
 * S3, Attributes, Rest) are bound to SegmentAtom objects holding a start cell and an exclusive end
 * cell of the input list. Searching binders bind the atom first and then move its end forward with
 * setEnd while testing the tail, so the frame already holding the binding sees each extension.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    public partial class MatchClosure2 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only when the list is non-empty and its head is equalp to DotNetBarBarTypeName;
        /// the head is dropped and every remaining element goes into S0. Example: (DotNetBarBarType
        /// a b) binds S0 to (a b), while (Other a) or the empty list yields the empty stream.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotNetBarBarType(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if ((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.DotNetBarBarTypeName))
        {
        exp = exp.cdr;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // exp now starts after the type name and is passed both as the input and as the segment
        // start.
        return this.BindS0Segment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds S0 to a segment running from exp to nil, so it takes all remaining elements, or
        /// none when exp is nil; iseg is not read. The extended frame is the single result, so this
        /// step never fails.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS0Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S0Symbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeList2(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // exp is replaced by what the functor check returns; a non-null value is used as a
        // Compound whose cdr is the argument list, and null means the head is not
        // AttributeListSymbol, so the match fails.
        if((exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AttributeListSymbol))!=null)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound attributeListArguments= ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        return this.MatchAttributeListArguments3(attributeListArguments,cframe,env,globals);
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeListArguments3(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // A non-null value for X in the frame means an earlier pattern already fixed X, so its
        // elements must appear again here; otherwise X is free and is found by searching.
        if((cframe.getValue(WellKnownSymbols.XSymbol))!=null)
        {
        return this.MatchBoundXSegment3(exp,cframe,env,globals);
        }
        else
        {
        return BindXSegment(exp,exp,cframe,env,globals);
        }
        }
        /// <summary>
        /// Finds the segment for X by starting with an empty segment at iseg and lengthening it one
        /// element at a time until MatchEndAfterX accepts what is left.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame from before X is bound, kept for the continuation below.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  _local_cframeFrame5= (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  _local_nestreamFlowable12= (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // Start iseg and end exp are the same cell here, so X starts empty; the atom object
            // itself goes into the binding, so later setEnd calls change what X covers in the
            // frame.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  anyAtom= (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)anyAtom)));
        while((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
        // MatchEndAfterX accepts only nil, so each test on a non-empty rest fails and X grows.
        // Example: for (a b), X becomes (a), then (a b), and the call after the loop returns the
        // frame with X = (a b).
        if((_local_nestreamFlowable12=MatchEndAfterX(exp,cframe,env,globals))==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            exp = exp.cdr;
            // Moves the exclusive end past the element just skipped, so the segment always equals
            // the elements between iseg and exp.
            anyAtom.setEnd(exp);
        }
        else
        {
        // On a success with input left, the found result is interleaved with a GenericPromise
        // numbered 52 that receives the current position, the segment start and the frame without
        // X.
        return _local_nestreamFlowable12.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this,52,new object[] { exp,iseg,_local_cframeFrame5,env,globals }));
        }
        }
        // Once every element is in X, the empty rest is tested one last time; an empty argument
        // list therefore binds X to an empty segment and succeeds.
        return MatchEndAfterX(exp,cframe,env,globals);
        }
        /// <summary>
        /// Checks that exp holds exactly the elements already bound to X and nothing after them.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundXSegment3(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  _local_fixedPartCompound7= (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  fixedPart= (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)null;
            // Only the first value of the X binding is read; it must be a SegmentAtom, and any
            // other value stops matching with an exception instead of a failed match.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  _local_fixedPartSexp8= cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
        if(_local_fixedPartSexp8 is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  anyAtom= (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)_local_fixedPartSexp8);
            // getEnd is the exclusive stop cell and getStart the first cell; the walk below relies
            // on the end being reachable from the start by cdr steps.
            _local_fixedPartCompound7= (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) anyAtom.getEnd();
            fixedPart= (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) anyAtom.getStart();
        }
        else
        {
        throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        // Compares element by element with equalp until the start cursor reaches the end cell by
        // reference. Example: X covering (p q) accepts (p q), fails on (p r) at the second
        // element, and fails on (p) when the input runs out.
        while((fixedPart!=_local_fixedPartCompound7))
        {
        if(exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        if(! exp.car.equalp(fixedPart.car))
        {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        fixedPart = fixedPart.cdr;
        exp = exp.cdr;
        }
        // Extra elements are rejected here: with X = (p q), the input (p q r) leaves (r), which
        // MatchEndAfterBoundX turns into the empty stream.
        return this.MatchEndAfterBoundX(exp,cframe,env,globals);
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when nothing is left, so the bound segment must
        /// be the whole argument list.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundX(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        {
        return cframe;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Same end test for the searching path: only an exhausted list matches, so the growing
        /// segment has to take in every element.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterX(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        {
        return cframe;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObject3(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // A null result from the functor check means the head is not WfcObjectSymbol and the match
        // fails; otherwise the elements after the head are passed on.
        if((exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.WfcObjectSymbol))!=null)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wfcObjectArguments= ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        return this.MatchWfcObjectArguments4(wfcObjectArguments,cframe,env,globals);
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObjectArguments4(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // The argument list serves both as the input to consume and as the start of the Attributes
        // segment.
        return this.BindAttributesSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Greedily binds Attributes to the longest run of leading elements that
        /// MatchAttributeElement accepts, then matches the flag and pair after that run. Example:
        /// for (e1 e2 f p) where e1 and e2 are accepted and f is not, Attributes = (e1 e2) and (f
        /// p) goes on.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAttributesSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  _local_fastatomlookFlowable13= (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // Working frame without the Attributes binding; each element is matched against it,
            // and it moves on to the frame produced by each single-result element match.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  _local_cframeFrame6= (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            // The segment starts empty, because start and end are both the argument list.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  anyAtom= (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)anyAtom)));
        while((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
        // Any result other than the empty-stream object counts as an element match and extends the
        // segment; the first element that fails ends the run, and this method does not try a
        // shorter run afterwards.
        if((_local_fastatomlookFlowable13=MatchAttributeElement(exp.car,_local_cframeFrame6,env,globals))!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            exp = exp.cdr;
            // A single result is folded in directly, so the loop can go on without building a
            // stream.
            if(_local_fastatomlookFlowable13.isSingletonStream())
            {
            _local_cframeFrame6 = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)_local_fastatomlookFlowable13.getHead();
            // Attributes is bound again on top of the element's result frame, so the running frame
            // holds both the element's bindings and the same shared segment atom.
            cframe=_local_cframeFrame6.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)anyAtom)));
            }
            else
            {
            // Several element results cannot be folded into one frame, so the rest of the work
            // goes to continuation 51 for each result, with the position after this element and
            // the segment start.
            return _local_fastatomlookFlowable13.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,51,new object[] { exp,iseg,env,globals }));
            }
        }
        else
        {
        // Here, and in the fall-through below, cframe is the running frame with Attributes bound.
        // Bindings made by the element matches are passed on to the flag and pair match.
        return MatchActiveXFlagAndPair(exp,cframe,env,globals);
        }
            // Reached only after a single-result element match, so the segment's exclusive end
            // follows exp.
            anyAtom.setEnd(exp);
        }
        // Reached when every element was accepted as an attribute; exp is then nil and
        // MatchActiveXFlagAndPair fails on an empty list, so a run that takes everything gives no
        // match.
        return MatchActiveXFlagAndPair(exp,cframe,env,globals);
        }
        /// <summary>
        /// An attribute element is accepted exactly when MatchFunctorArguments accepts it under the
        /// frame the caller passes.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeElement(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return this.MatchFunctorArguments(exp,cframe,env,globals);
        }
        /// <summary>
        /// Needs at least two elements: the first is bound to ActiveXFlag whatever it is, the
        /// second must pass MatchPairFunctor, and continuation 50 receives the elements after the
        /// pair.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActiveXFlagAndPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
        {
        // The element itself is the binding value, cast to Flowable and not wrapped in a segment.
        cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
        {
        return this.MatchPairFunctor(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,50,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Same two-step shape as the flag and pair match: the first element becomes Name
        /// unconditionally, the second must pass MatchSegmentLiteral, and continuation 49 receives
        /// the rest; fewer than two elements yields the empty stream.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameAndSegmentLiteral(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
        {
        cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
        {
        return this.MatchSegmentLiteral(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,49,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Matches the head with MatchSegmentAtom and hands the tail to continuation 48 for each
        /// result; an empty list fails.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        return this.MatchSegmentAtom(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,48,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Same pattern with MatchSegmentValue on the head and continuation 47 on the tail; an
        /// empty list fails.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValueArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        return this.MatchSegmentValue(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,47,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// The whole list is both the input and the start of Rest.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return this.BindRestSegment4(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Grows Rest from empty until exactly one element remains and it equals
        /// SsActiveToolBarsTypeName. Example: for (a b T), where T is that name, the tests at (a b
        /// T) and (b T) fail, Rest grows to (a b), and at (T) the frame is returned.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment4(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame from before Rest is bound, passed to continuation 46.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  _local_cframeFrame8= (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  _local_nestreamFlowable14= (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  anyAtom= (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)anyAtom)));
        while((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
        if((_local_nestreamFlowable14=MatchSsActiveToolBarsTail(exp,cframe,env,globals))==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            exp = exp.cdr;
            // Rest's end moves with exp, so it always covers exactly the skipped elements.
            anyAtom.setEnd(exp);
        }
        else
        {
        // The tail test can succeed inside the loop because it needs one element left; the frame
        // holding Rest is interleaved with a GenericPromise numbered 46 that receives this
        // position, the segment start and the frame without Rest.
        return _local_nestreamFlowable14.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this,46,new object[] { exp,iseg,_local_cframeFrame8,env,globals }));
        }
        }
        // Reached only when no position passed, and the tail test fails on nil, so an input
        // without a trailing type name yields the empty stream.
        return MatchSsActiveToolBarsTail(exp,cframe,env,globals);
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSsActiveToolBarsTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // Exactly one element: a non-nil cell whose cdr is nil, holding a value equalp to the type
        // name; (T) matches, while (T x) and the empty list do not.
        if ((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.SsActiveToolBarsTypeName))
        {
        return cframe;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // Only a SegmentAtom element can match; the list from its segmentValue is searched for S2,
        // and any other element fails.
        if(exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
        return this.MatchS2Segment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS2Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return this.BindS2Segment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Grows S2 from empty until the remaining list starts with an element that MatchAssign
        /// accepts, then returns that result interleaved with a promise for the later work.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  _local_cframeFrame7= (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  _local_nestreamFlowable13= (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  anyAtom= (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S2Symbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)anyAtom)));
        while((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
        // Unlike the other tail tests, this one can succeed with elements still left after the
        // assignment, since those go to continuation 44. Example: for (a s b) where s passes
        // MatchAssign, S2 becomes (a) and (b) goes on.
        if((_local_nestreamFlowable13=MatchAssignArgument(exp,cframe,env,globals))==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            exp = exp.cdr;
            anyAtom.setEnd(exp);
        }
        else
        {
        // Continuation 45 receives the position where the assignment matched, the segment start
        // and the frame from before S2 was bound.
        return _local_nestreamFlowable13.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this,45,new object[] { exp,iseg,_local_cframeFrame7,env,globals }));
        }
        }
        // With exp nil this call fails, so a list without an accepted assignment element gives the
        // empty stream.
        return this.MatchAssignArgument(exp,cframe,env,globals);
        }
        /// <summary>
        /// Needs a head element that MatchAssign accepts; each result is passed with the tail to
        /// continuation 44.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        return this.MatchAssign(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,44,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS3Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return this.BindS3Segment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds S3 to every remaining element up to nil and always returns the extended frame;
        /// iseg is not read.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS3Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S3Symbol,((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssign(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // Functor check for AssignSymbol; the argument list after the head goes to
        // MatchAssignArguments, and a null check result fails.
        if((exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AssignSymbol))!=null)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound assignArguments= ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        return this.MatchAssignArguments(assignArguments,cframe,env,globals);
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// The first argument must pass MatchOneArgument and the rest goes to continuation 43 for
        /// each result; an assignment with no arguments fails.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        return this.MatchOneArgument(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,43,new object[] { exp.cdr,env,globals }));
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Accepts only a one-element list whose element is equalp to Globals.TRUE; longer lists,
        /// other values and the empty list fail.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if ((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
        {
        return cframe;
        }
        else
        {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
    }
}
