/*
 * Implements four rewrite rules as one closure type, with closureid choosing the rule. Each rule
 * matches an argument list against a fixed shape and binds the matched parts in a Frame. It then
 * builds a new form by applying closures looked up in the closure's environment, extended with
 * that frame. Matching runs through chains of small methods that each return a Frame on success or
 * KStream.theEmptyStream on failure. Where a step yields several frames, the chain continues
 * through flatmap with a GenericInternalFunction whose label and saved state are routed back into
 * call.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Every rule needs exactly three arguments. Rules 0 and 2 always build from the first matching
    /// frame only. Rules 1 and 3 can return results for all matching frames when invoked through
    /// Callxoperator.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs. apply handles the values 0 to 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not used here, which is why getcopy can pass null.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Each case first binds the arguments into a stream of frames. If that stream is not
        /// empty, the result is computed in the environment adjoined with a frame. Unmatched input
        /// is handled after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _result = null;
            Flowable val = null;
            switch (this.closureid)
            {
                case 3:
                    val = this.EvalLambdaArgs(args, env, globals);
                    if (!(val == KStream.theEmptyStream))
                    {
                        // Without Callxoperator only the head frame is used, so at most one result
                        // is produced even when the match yields several frames.
                        if (!(exp == ParserSymbols.Callxoperator))
                        {
                            _result = this.ApplyJoinQuery(this.env.adjoin(((Frame)(val.getHead()))), globals);
                        }
                        else
                        {
                            // Label 7 comes back through call, which adjoins each frame to env and
                            // runs ApplyJoinQuery for it.
                            _result = val.flatmap(new GenericInternalFunction(this, 7, globals));
                        }
                    }
                    break;
                case 2:
                    val = this.BindTripleArgs(args, env, globals);
                    if (!(val == KStream.theEmptyStream))
                    {
                        // Rule 2 simply yields its third argument unchanged.
                        _result = this.ReturnThirdBinding(this.env.adjoin(((Frame)(val.getHead()))), globals);
                    }
                    break;
                case 1:
                    val = this.BindPairThenString(args, env, globals);
                    if (!(val == KStream.theEmptyStream))
                    {
                        if (!(exp == ParserSymbols.Callxoperator))
                        {
                            _result = this.BuildSequenceForm(this.env.adjoin(((Frame)(val.getHead()))), globals);
                        }
                        else
                        {
                            // Label 6 comes back through call, which runs BuildSequenceForm for
                            // every frame the string split produced.
                            _result = val.flatmap(new GenericInternalFunction(this, 6, globals));
                        }
                    }
                    break;
                case 0:
                    val = this.BindSplitArgs(args, env, globals);
                    if (!(val == KStream.theEmptyStream))
                    {
                        _result = this.BuildTailForm(this.env.adjoin(((Frame)(val.getHead()))), globals);
                    }
                    break;
            }
            // On a failed match a Callxoperator caller gets an empty stream, so it sees zero
            // results. A symbol expression is returned as is. Any other expression is rejected
            // with OutOfTheLanguageException.
            if ((val == KStream.theEmptyStream))
            {
                if ((exp == ParserSymbols.Callxoperator))
                {
                    _result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        _result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return _result;
        }
        /// <summary>
        /// Rule 3 matcher: the first argument is bound to CompleteTypeName and the second to
        /// PropString. The third must be a SegmentAtom. A list with fewer than two items fails
        /// early.
        /// </summary>
        public Flowable EvalLambdaArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CompleteTypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.PropString, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Passes only when exactly one item is left, so four or more arguments fail as well.
            if (!((exp == Compound.nil) 
                        || !(exp.cdr == Compound.nil)))
            {
                return this.EvalSegmentOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A third argument that is not a SegmentAtom fails the match.
        /// </summary>
        public Flowable EvalSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return this.EvalSegmentBody(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ArrayElements to a new segment spanning the whole segment list, then returns the
        /// extended frame as the single match.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(ParserSymbols.ArrayElements, new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Looks up CallMarker and IdMarker in the matched environment. It applies IdMarker to the
        /// cached one-element ArrayName list, puts that in front of ParamList applied to the
        /// elements of ArrayElements, and passes the pair to CallMarker.
        /// </summary>
        public Flowable ApplyJoinQuery(Environment env, Globals globals)
        {
            Flowable p1 = env.lookupVariable(ParserSymbols.CallMarker);
            Flowable p2 = env.lookupVariable(ParserSymbols.IdMarker);
            Compound p3;
            // The ArrayName list is built on first use and stored in
            // SexpressionAtomTable.UnsetCompound24. Later calls from any instance reuse that same
            // object.
            if ((SexpressionAtomTable.UnsetCompound24 != null))
            {
                p3 = SexpressionAtomTable.UnsetCompound24;
            }
            else
            {
                p3 = new Compound(SexpressionAtomTable.ArrayName, Compound.nil);
                SexpressionAtomTable.UnsetCompound24 = p3;
            }
            return p1.apply(p2.apply(p3, null, globals).crossCons(env.lookupVariable(ParserSymbols.ParamList).apply(env.lookupVariable(ParserSymbols.ArrayElements).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 2 matcher: requires Length() of exactly 3. It binds CompleteTypeName, PropString
        /// and Value in order and returns the frame, otherwise the empty stream.
        /// </summary>
        public Flowable BindTripleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CompleteTypeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.PropString, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.Value, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ReturnThirdBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.Value);
        }
        /// <summary>
        /// Rule 1 matcher: CompleteTypeName and Object take the first two arguments. The third must
        /// be a StringAtom, which is then split character by character.
        /// </summary>
        public Flowable BindPairThenString(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CompleteTypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Object, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || !(exp.cdr == Compound.nil)))
            {
                return this.EvalStringOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A string of 4 characters becomes a 4-item list from toCharList. Anything that is not a
        /// StringAtom fails.
        /// </summary>
        public Flowable EvalStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return this.EvalStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty string fails. The first character must not be CharOpenParen; it then opens the
        /// CollectionName segment, with iseg pointing at it.
        /// </summary>
        public Flowable EvalStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // State for label 5 is the list after the first character, then the segment start,
                // env and globals. call unpacks it in that order.
                return this.GuardNonEmptyB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, exp, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Greedily extends the segment from iseg over elements that are not CharOpenParen. It
        /// binds the segment as CollectionName and then hands the rest of the list to
        /// ScanUntilMarkerA. Only the longest run is tried, because the continuation is called only
        /// when an element fails or the list ends.
        /// </summary>
        public Flowable FoldSegmentSteps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable val = null;
            // newcframe tests elements without the CollectionName binding. cframe, which carries
            // the binding, is used only for what comes after the segment.
            Frame newcframe = cframe;
            SegmentAtom newiseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.CollectionName, newiseg));
            while (!(exp == Compound.nil))
            {
                if (!((val = this.GuardNonEmptyA(exp.car, newcframe, env, globals)) 
                            == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single frame keeps the loop going. Several frames stop it, and each frame
                    // resumes the fold through label 4 with the same segment start, so the
                    // segment's extent is rebuilt correctly.
                    if (!(!val.isSingletonStream()))
                    {
                        newcframe = ((Frame)(val.getHead()));
                    }
                    else
                    {
                        return val.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
                    }
                }
                else
                {
                    return this.ScanUntilMarkerA(exp, cframe, env, globals);
                }
                // Mutates the SegmentAtom already bound in cframe, so the binding grows with every
                // accepted element.
                newiseg.setEnd(exp);
            }
            return this.ScanUntilMarkerA(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts CheckRecursiveMarker: it succeeds for any element except CharOpenParen.
        /// </summary>
        public Flowable GuardNonEmptyA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(this.CheckRecursiveMarker(exp, cframe, env, globals) 
                        == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same inversion as GuardNonEmptyA, used for the very first character.
        /// </summary>
        public Flowable GuardNonEmptyB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(this.CheckRecursiveMarkerAlt(exp, cframe, env, globals) 
                        == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// After CollectionName there must be CharOpenParen and then at least one element of type
        /// PropDigit. That digit starts the Index segment, continued through label 3.
        /// </summary>
        public Flowable ScanUntilMarkerA(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!(exp == Compound.nil) 
                        && exp.car.equalp(SexpressionAtomTable.CharOpenParen)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                return this.TestSymbolMatchAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, exp, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Collects the maximal run of PropDigit elements after the first digit into the Index
        /// segment, then hands the rest to SkipAndScanMarker. The single-frame and multi-frame
        /// handling is the same as in FoldSegmentSteps, with label 2.
        /// </summary>
        public Flowable FoldSegmentGuards(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable val = null;
            Frame newcframe = cframe;
            SegmentAtom newiseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Index, newiseg));
            while (!(exp == Compound.nil))
            {
                if (!((val = this.TestSymbolMatch(exp.car, newcframe, env, globals)) 
                            == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (!(!val.isSingletonStream()))
                    {
                        newcframe = ((Frame)(val.getHead()));
                    }
                    else
                    {
                        return val.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
                    }
                }
                else
                {
                    return this.SkipAndScanMarker(exp, cframe, env, globals);
                }
                newiseg.setEnd(exp);
            }
            return this.SkipAndScanMarker(exp, cframe, env, globals);
        }
        public Flowable TestSymbolMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame is returned only when the element has type PropDigit.
            if (!AMHelper.isType(ParserSymbols.PropDigit, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as TestSymbolMatch, applied to the first element after CharOpenParen.
        /// </summary>
        public Flowable TestSymbolMatchAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(ParserSymbols.PropDigit, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The Index segment must be followed by CharCloseParen, which is skipped. An end of input
        /// at this point fails.
        /// </summary>
        public Flowable SkipAndScanMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) 
                        || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.InterleaveBranches(exp, cframe, env, globals);
        }
        /// <summary>
        /// Makes a CharDot after the close marker optional. With a dot, two alternatives are
        /// interleaved: the dot skipped, and the dot kept as the first element of PropNameText.
        /// Empty input fails because MapBranchList needs at least one element.
        /// </summary>
        public Flowable InterleaveBranches(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable res;
            if ((Compound.nil == exp))
            {
                return this.MapBranchList(exp, cframe, env, globals);
            }
            else
            {
                res = this.CheckDefaultMarker(exp.car, cframe, env, globals);
                if (!(res == KStream.theEmptyStream))
                {
                    // Worked example: the characters a b c, CharOpenParen, 1 2, CharCloseParen,
                    // CharDot, x y give CollectionName abc and Index 12. PropNameText is then
                    // either x y or CharDot x y, one frame per alternative.
                    return this.MapBranchList(exp.cdr, ((Frame)(res)), env, globals).interleave(((Forzable)(this.MapBranchList(exp, cframe, env, globals))));
                }
                else
                {
                    return this.MapBranchList(exp, cframe, env, globals);
                }
            }
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when the element equals CharDot.
        /// </summary>
        public Flowable CheckDefaultMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.CharDot))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Needs at least one element. Any first element is accepted and starts the PropNameText
        /// segment, continued through label 1.
        /// </summary>
        public Flowable MapBranchList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.PassThroughFrameAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, exp, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Takes every remaining element into PropNameText, since PassThroughFrame never fails.
        /// ReturnFrameIfNil then accepts because the list is used up.
        /// </summary>
        public Flowable FoldSegmentLoopA(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable val = null;
            Frame newcframe = cframe;
            SegmentAtom newiseg = new SegmentAtom(iseg, exp);
            // PropNameText is bound in cframe, which is returned at the end. newcframe only
            // carries the element checks.
            cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, newiseg));
            while (!(exp == Compound.nil))
            {
                if (!((val = this.PassThroughFrame(exp.car, newcframe, env, globals)) 
                            == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (!(!val.isSingletonStream()))
                    {
                        newcframe = ((Frame)(val.getHead()));
                    }
                    else
                    {
                        return val.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                    }
                }
                else
                {
                    return this.ReturnFrameIfNil(exp, cframe, env, globals);
                }
                newiseg.setEnd(exp);
            }
            return this.ReturnFrameIfNil(exp, cframe, env, globals);
        }
        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable PassThroughFrameAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Success only when the whole input has been consumed, so trailing elements reject the
        /// match.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the frame unchanged only for CharOpenParen. The GuardNonEmpty methods
        /// invert this result.
        /// </summary>
        public Flowable CheckRecursiveMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.CharOpenParen))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable CheckRecursiveMarkerAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.CharOpenParen))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Builds the rule 1 result in nested steps. Object and IdMarker applied to StringKeyword
        /// of the CollectionName characters go to DotMarker. That result and ParamList of
        /// StringToNumber of StringKeyword of the Index characters go to CallMarker. The call,
        /// together with IdMarker of StringKeyword of the PropNameText characters, goes to the
        /// outer DotMarker.
        /// </summary>
        public Flowable BuildSequenceForm(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.DotMarker).apply(env.lookupVariable(ParserSymbols.CallMarker).apply(env.lookupVariable(ParserSymbols.DotMarker).apply(env.lookupVariable(ParserSymbols.Object).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.CollectionName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ParamList).apply(env.lookupVariable(ParserSymbols.StringToNumber).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Index).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 0 matcher: requires exactly three arguments, bound in order to CompleteTypeName,
        /// ObjectRef and PropString.
        /// </summary>
        public Flowable BindSplitArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CompleteTypeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.ObjectRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.PropString, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes ObjectRef and IdMarker applied to PropString to DotMarker. CompleteTypeName is
        /// bound but not read here.
        /// </summary>
        public Flowable BuildTailForm(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.DotMarker).apply(env.lookupVariable(ParserSymbols.ObjectRef).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(env.lookupVariable(ParserSymbols.PropString).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction instances created in this class.
        /// arg is the frame from the previous step. For labels 0 to 5, state holds the remaining
        /// list, the segment start, env and globals. Labels 6 and 7 hold only globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _result = null;
            switch (label)
            {
                case 7:
                    // The adjoined environment is written to the shared static
                    // InternalFunction.addjoinresult before it is used.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)((object)(arg.getHead()))));
                    _result = this.ApplyJoinQuery(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 6:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)((object)(arg.getHead()))));
                    _result = this.BuildSequenceForm(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 5:
                    // Labels 5 and 4 both resume the CollectionName fold. Labels 3 and 2 resume
                    // the Index fold, and labels 1 and 0 resume the PropNameText fold.
                    _result = this.FoldSegmentSteps(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    _result = this.FoldSegmentSteps(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 3:
                    _result = this.FoldSegmentGuards(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    _result = this.FoldSegmentGuards(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    _result = this.FoldSegmentLoopA(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 0:
                    _result = this.FoldSegmentLoopA(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return _result;
        }
        /// <summary>
        /// Rebinds the same rule to another environment while keeping closureid.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(this.closureid, env, null);
        }
    }
}
