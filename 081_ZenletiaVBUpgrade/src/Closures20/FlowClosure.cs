/*
 * Implements four rewrite rules as one closure, chosen by closureid: apply matches the argument
 * list against the chosen rule's pattern and evaluates that rule's body in the closure environment
 * extended with the match frame. Matching is built from small matcher methods that each return
 * either a frame, meaning one match, or the empty stream, meaning no match. Alternative matches
 * are chained lazily: flatmap feeds each frame to the next step, and interleave with a promise
 * defers trying the next split point or alternative until it is needed. The deferred steps are
 * GenericInternalFunction and GenericPromise objects that carry a numeric label and a state array.
 * Those objects call back into call, which dispatches on the label to the right continuation
 * method. The rules share no state except the static InternalFunction.addjoinresult field written
 * in call.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
    [Serializable]
    public class FlowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the rule that apply runs (0 to 3) and the labels its continuations use; getcopy
        /// carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored here; env becomes the base closure's environment, and globals is not
        /// kept.
        /// </summary>
        public FlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// The exp argument doubles as a mode flag. The sentinel Callxoperator asks for every
        /// solution as a stream, built by flatmapping the body over all match frames. Any other
        /// value asks for one result from the first frame only. When the pattern does not match,
        /// that value is returned unchanged if it is a symbol, and raised as
        /// OutOfTheLanguageException otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            // Each case runs its own matcher on args. The body is evaluated only if the matcher
            // returns something other than the empty stream; the no-match case is handled after
            // the switch.
            switch (this.closureid)
            {
                // Rule 3 finds one list element to replace and rebuilds the call around it with
                // BuildOutput.
                case 3:
                    cframe = this.ExpandSegments(args, this.env, globals);
                    if (!(((object)cframe) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        // In single-result mode only cframe.getHead() is used, so later split
                        // points are never forced from the lazy stream.
                        if (!(((object)exp) == ((object)(UpgradeSymbols.Callxoperator))))
                        {
                            result = this.BuildOutput(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            // Label 10 makes call run BuildOutput once per frame, so every split
                            // of the argument list yields its own output.
                            result = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 2 has no Callxoperator branch: even in all-solutions mode it evaluates
                // EmptyResult once, on the first frame only.
                case 2:
                    cframe = this.CheckArgumentCount(args, this.env, globals);
                    if (!(((object)cframe) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        result = this.EmptyResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    break;
                // Rule 1 looks up a field's type. Label 5 routes each frame to ExpandTop.
                case 1:
                    cframe = this.ExpandPair(args, this.env, globals);
                    if (!(((object)cframe) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        if (!(((object)exp) == ((object)(UpgradeSymbols.Callxoperator))))
                        {
                            result = this.ExpandTop(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            result = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 0 checks only the shape of args and yields nil. Label 1 maps each frame to
                // ReturnNil.
                case 0:
                    cframe = this.ExpandArguments(args, this.env, globals);
                    if (!(((object)cframe) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        if (!(((object)exp) == ((object)(UpgradeSymbols.Callxoperator))))
                        {
                            result = this.ReturnNil(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            result = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Runs only when the matcher of the chosen case reported no match; cframe is
            // theEmptyStream in that case.
            if ((((object)cframe) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                if (!(((object)exp) == ((object)(UpgradeSymbols.Callxoperator))))
                {
                    // A symbol given as exp is handed back unchanged, so a failed match in single
                    // mode leaves the form as it was.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                    }
                }
                else
                {
                    // In all-solutions mode, a failed match simply contributes no solutions.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return result;
        }
        /// <summary>
        /// Starts the segment search with an empty frame and with the segment start and the current
        /// position both set to the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.ExpandSegmentsLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each split of the list into a prefix S1, one matching element, and the rest S2. It
        /// returns the first non-empty result for the earliest split and defers later splits.
        /// Example for args (a b X c) where only X matches: a fails, b fails, X succeeds with S1=(a
        /// b) and S2=(c). The promise then resumes at (c) with the original frame frmSeg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frmSeg = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // S1 is a SegmentAtom from iseg up to the current position exp. Its end is moved in
            // place, so the binding added below always sees the current prefix.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom uframe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, uframe));
            while (!(((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // A successful split returns at once, before setEnd can run again. This keeps
                // frames already handed out from seeing their S1 segment extended later.
                if (!(((object)(matchresult = this.ExpandEachSegment(exp, cframe, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    // Label 9 calls this method again from the next element with a fresh segment
                    // and the original frame, so the remaining splits are produced only on demand.
                    return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, frmSeg, env, globals }));
                }
                // A failed element is taken into the prefix: after this step S1 covers everything
                // before the next element to be tried.
                exp = exp.cdr;
                uframe.setEnd(exp);
            }
            // exp is nil here, so ExpandEachSegment returns the empty stream, meaning no split
            // matched.
            return this.ExpandEachSegment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head element of exp as the replaced item. Each resulting frame is passed,
        /// through label 8, to the step that binds the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEachSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return this.ExpandItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Receives a frame from the item match and binds everything after the item to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 runs from exp to the end of the list; iseg is not used for this segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// An item matches if it is a user type that passes the IsEnum test, or if it is an AmpType
        /// form whose only argument is OleColorName. The first alternative is computed now; the
        /// second is deferred through label 7 with the original frame frmItem, so the two
        /// alternatives are interleaved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frmItem = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = this.ApplyMatchResult(this.BindMatchType(exp, cframe, env, globals), env, globals);
            // frmItem is the frame before any AType binding, so the second alternative does not
            // inherit AType from the first.
            return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, frmItem, env, globals }));
        }
        /// <summary>
        /// Second alternative for an item; it adds no bindings of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchFunctorTail(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns the form when it is headed by AmpType and null
            // otherwise. On success, its cdr holds the form's arguments.
            if ((!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))) == null)))
            {
                return this.CheckSingleNonLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly one argument that equalp OleColorName. It returns the
        /// unchanged frame as the single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleNonLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Fails on an empty argument list, on more than one argument, or on a single argument
            // that is not OleColorName.
            if (!((((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((object)exp.cdr) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !(exp.car.equalp(VbNameTable.OleColorName))))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Keeps the match frame only if IsEnum, called on the bound AType, gives a non-FALSE
        /// result. A single result yields the frame once or not at all. A stream of results yields
        /// the frame once per non-FALSE value, through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable text = null;
            if (((((object)matchresult) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                text = null;
                // The candidate frame is adjoined to the closure environment so that MatchTail can
                // look up AType.
                text = this.MatchTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if (((((object)text) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
                {
                    text = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A singleton result is tested directly, without building a flatmap.
                    if (text.isSingletonStream())
                    {
                        if (!(((object)text) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
                        {
                            text = matchresult;
                        }
                        else
                        {
                            text = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 6 turns each non-FALSE value into matchresult and each FALSE into
                        // the empty stream.
                        text = text.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult }));
                    }
                }
                return text;
            }
        }
        /// <summary>
        /// Calls the IsEnum value from the environment with a one-element argument list holding the
        /// AType value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEnum).apply(env.lookupVariable(UpgradeSymbols.AType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds AType to the item only when AMHelper reports it is of type VbUserType; otherwise
        /// the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, exp, env, globals)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AType, exp));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rebuilds the argument list with the matched item replaced by the result of calling
        /// AmpInteger with no arguments, then applies HighestNumericType2 to that list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With S1=(a b) and S2=(c), the arguments become a, b, the AmpInteger() value, and c,
            // in that order.
            return env.lookupVariable(UpgradeSymbols.HighestNumericType2).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 2 accepts exactly two arguments and binds nothing; any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentCount(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp.Length() == 2)))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 2: the result of calling AmpDouble with no arguments, whatever the
        /// arguments were.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Rule 1 needs at least one argument. The head must be a TypeDefinitionOpen form
        /// containing an Epair; each frame found is passed, through label 4, to the check on the
        /// remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                // exp.cdr is captured in the function state so that MatchThreeArguments can see
                // the arguments after the definition.
                return this.ProcessPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three remaining arguments, the first of which equalp the FieldName
        /// found in the definition. The second argument is bound to IsType and the third is
        /// ignored. For example, with args (D f v z), FieldName must be f, and IsType becomes v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp.Length() == 3))))
            {
                // getBinding(...).firstValue() reads the FieldName value bound by
                // MatchTwoArguments in the incoming frame.
                if ((cframe.getBinding(UpgradeSymbols.FieldName).firstValue().equalp(exp.car)))
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsType, exp.car));
                    exp = exp.cdr;
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a form headed by TypeDefinitionOpen, then searches its arguments for an
        /// Epair entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDefinitionOpen))) == null)))
            {
                return this.ExpandPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment search over the definition's arguments, with both the segment start
        /// and the position at their head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandPatternLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search as ExpandSegmentsLoop, with S1 as the entries before the
        /// Epair and S2 as the entries after it. Matches at later positions are deferred through
        /// label 3, so a definition with several Epair entries yields one frame per entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frmSeg = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom uframe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, uframe));
            while ((!(((exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
            {
                // Returns on the first matching position so that the S1 segment already bound in
                // the result is not extended further.
                if (!(((object)(matchresult = this.ExpandPatternEach(exp, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, frmSeg, env, globals }));
                }
                exp = exp.cdr;
                uframe.setEnd(exp);
            }
            return this.ExpandPatternEach(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head entry as an Epair. Label 2 then binds the remaining entries to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return this.MatchPatternItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Receives the frame from MatchPatternItem and adds the S2 binding for the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindPatternSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 spans from exp to the end of the definition's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Accepts an Epair form and hands its arguments to MatchTwoArguments; any other entry
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair))) == null)))
            {
                return this.MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An Epair entry must have exactly two arguments: the first is bound to FieldName and the
        /// second to Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp.Length() == 2))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FieldName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 1: computes the type to report for the matched field.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ResolveBranches(env, globals);
        }
        /// <summary>
        /// If the field's Type is itself an Epair form, its first argument is returned. Otherwise
        /// the Type itself is returned when IsType is FALSE, and nil when it is not. For example,
        /// Type (Epair u m) gives u whatever IsType holds, while a plain t gives t only if v is
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the value bound to Type by MatchTwoArguments in the frame adjoined by
            // apply or call.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp toJoin = env.lookupVariable(UpgradeSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first branch tried is the Epair shape; it binds FieldType and Map in a fresh
            // frame.
            if (!(((object)(result = this.MatchHeadPattern(toJoin, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return env.lookupVariable(UpgradeSymbols.FieldType);
            }
            else
            {
                // Fallback branch: binds the whole Type value to FieldType so that the IsType test
                // can pick it.
                if (!(((object)(result = this.BindHeadValue(toJoin, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                    // The IsType test compares against Globals.FALSE by reference, so only that
                    // exact value counts as false.
                    return ((((object)env.lookupVariable(UpgradeSymbols.IsType).getHead()) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) ? env.lookupVariable(UpgradeSymbols.FieldType) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbNameTable.MatchCaseFlag));
                }
            }
        }
        /// <summary>
        /// Binds FieldType to expr without any check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FieldType, expr));
            return cframe;
        }
        /// <summary>
        /// Accepts an Epair form and hands its arguments to MatchHeadArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair))) == null)))
            {
                return this.MatchHeadArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments: the first is bound to FieldType and the second to Map.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp.Length() == 2))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FieldType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Map, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 needs at least one argument, headed by a TypeDefinitionOpen form. Label 0 then
        /// checks that exactly three arguments follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((((object)exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                // exp.cdr goes into the function state so that CheckThreeElements can count the
                // arguments after the definition.
                return this.MatchArgumentsPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when exactly three elements remain, so rule 0
        /// accepts four arguments in all.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThreeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp.Length() == 3))))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a TypeDefinitionOpen form; all of its arguments are bound to Elems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDefinitionOpen))) == null)))
            {
                return this.BindArgumentsRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for binding the definition's arguments, with the segment starting at their
        /// head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindArgumentsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Elems is a segment from exp to the end of the list, so every argument of the definition
        /// is included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Elems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of rule 0: the empty compound, whatever was matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Single entry point for every deferred step created in this class. label selects the
        /// continuation, state holds the values captured when the step was created, and arg is
        /// either the frame passed along by flatmap or the value being filtered.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Labels 10, 5 and 1 run a rule body for one frame in all-solutions mode, using
                // the same steps as apply's single-result path.
                case 10:
                    // addjoinresult is a static field shared by all InternalFunction users. It
                    // holds the environment just built and is read back at once.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildOutput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes the rule 3 split search one element further on. state[2] is the frame
                // from before the S1 binding, so a fresh S1 is bound.
                case 9:
                    result = this.ExpandSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // After an item match, binds S2 to the elements after the item, which were
                // captured as state[0].
                case 8:
                    result = this.ExpandWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Tries the AmpType/OleColorName alternative for an item, using the frame from
                // before the AType binding.
                case 7:
                    result = this.MatchItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Filters one IsEnum result: keeps the captured frame unless the value is exactly
                // Globals.FALSE.
                case 6:
                    if (!(((object)arg) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Rule 1 body for one frame; state[0] is the Globals value captured in apply.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ExpandTop(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Checks the three arguments that follow the definition against the frame holding
                // FieldName.
                case 4:
                    result = this.MatchThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Resumes the rule 1 Epair search one entry further on, starting again from the
                // frame from before S1 was bound.
                case 3:
                    result = this.ExpandPatternLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Binds S2 to the definition entries after the matched Epair.
                case 2:
                    result = this.BindPatternRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Rule 0 body for one frame; the adjoined environment is built but ReturnNil does
                // not read it.
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ReturnNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Counts the arguments left after rule 0's definition form.
                case 0:
                    result = this.CheckThreeElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the rule number but takes the new environment; null is passed for
        /// globals, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FlowClosure(closureid, env, null);
        }
    }
}
