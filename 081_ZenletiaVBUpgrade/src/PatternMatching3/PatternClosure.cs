using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.PatternMatching3
{
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed entirely by closureid and whose suspended match steps
    /// re-enter through call; as a Serializable type its closureid and inherited state travel with
    /// it when serialized.
    /// </summary>
    [Serializable()]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the matcher apply runs: 3 is the empty-segment case, while 2, 1 and 0 are the
        /// marker-form matchers whose builders pass StyleName, BorderStyleName and AlignmentName to
        /// VbProp. getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Hands env to ClosureAtom and keeps cid; the globals argument is accepted but not stored,
        /// so each match step receives Globals as a parameter instead.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        #region call

        /// <summary>
        /// Resumes a suspended match step. label picks the step, state holds the values given when
        /// the GenericInternalFunction or GenericPromise with that label was built, in the same
        /// order (the casts in each case mirror those construction sites), and arg is the frame
        /// produced by the previous step. Only the flatmap continuations read arg; promise cases
        /// rebuild everything from state. Labels 35 to 21 serve id 2, 20 to 12 serve id 1, and 11
        /// to 0 serve id 0.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
		    switch (label) {
				case 35:
					// Final step of id 2 under Callxoperator: the frame is merged into the closure
					// environment with adjoin and kept in the static
					// InternalFunction.addjoinresult before BuildPatternResult reads it, so each
					// matching frame gives its own result.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return this.BuildPatternResult(InternalFunction.addjoinresult, (Globals)state[0]);
				case 34:
					return this.BindSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 33:
					return this.MatchSegmentTail((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 32:
					// Retry point saved by MatchSegmentTail: re-tests the element at the saved
					// position from the saved frame state[2], then continues the tail through
					// label 31 with the rest of the list and the original segment start.
					return this.MatchSegmentElement(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]).flatmap(new GenericInternalFunction(this, 31, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
				case 31:
					return this.MatchSegmentTail((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 30:
					// Retry point saved by MatchSegmentBind: opens the Resprop segment again one
					// element further on, keeping iseg as its start and the saved frame without
					// Resprop.
					return this.MatchSegmentBind(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 29:
					return this.BindSingleValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 28:
					// Cases 28 to 24 chain the alternative forms for id 2's first argument: each
					// tries one form and interleaves its frames with a GenericPromise for the next
					// label, holding the same expression, frame, environment and Globals, until
					// label 24 tries the last form.
					return this.MatchPatternItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 27, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 27:
					return this.MatchCompoundItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 26, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 26:
					return this.MatchQuoteItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 25, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 25:
					return this.MatchSequenceStep((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 24, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 24:
					return this.MatchSequenceItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 23:
					return this.MatchSingletonCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 22:
					return this.MatchDoubleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 21:
					return this.MatchPairItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 20:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					// Final step of id 1 under Callxoperator, built the same way as label 35 but
					// with BuildNegationResult.
					return this.BuildNegationResult(InternalFunction.addjoinresult, (Globals)state[0]);
				case 19:
					return this.MatchAlternativeBind((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 18:
					return this.MatchAlternativeSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 17:
					return this.MatchAlternativeElement(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]).flatmap(new GenericInternalFunction(this, 16, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
				case 16:
					return this.MatchAlternativeSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 15:
					return this.MatchAlternativeRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 14:
					return this.BindNegatedValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 13:
					return this.MatchNegatedItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 12:
					return this.MatchNegatedTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					// Final step of id 0 under Callxoperator, built the same way as label 35 but
					// with BuildOptionalResult.
					return this.BuildOptionalResult(InternalFunction.addjoinresult, (Globals)state[0]);
				case 10:
					return this.MatchAnyOfRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 9:
					return this.MatchAnyOfSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 8:
					return this.MatchAnyOfElement(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]).flatmap(new GenericInternalFunction(this, 7, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
				case 7:
					return this.MatchAnyOfSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
				case 6:
					return this.MatchRepeatSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 5:
					return this.BindStarValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 4:
					return this.MatchStarRepeat((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 3:
					return this.MatchStarTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
				case 2:
					return this.MatchStarItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 1:
					return this.MatchStarTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				case 0:
					return this.MatchOptionalList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		    }

		    // A label outside 0 to 35 matches no case and returns null.
		    return null;
	    } 

        #endregion

        #region apply

        /// <summary>
        /// Runs the matcher picked by closureid on args. When exp is not
        /// ParserSymbols.Callxoperator, only the head frame of the match is turned into a result
        /// directly; when it is, every frame goes through flatmap to label 35, 20 or 11 so each
        /// match yields its own result. exp also decides what a failed match returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable stream = null;
            Flowable result = null;
            switch (closureid) {
                case 3:
                    result = this.MatchEmptyPattern(args, env, globals);
                    // Id 3 has no Callxoperator branch: the fallback is built from the head frame
                    // in both modes, and that frame is the empty PairFrame.nil, so adjoin adds no
                    // bindings.
                    if (result != KStream.theEmptyStream)
                        stream = this.MatchEmptyFallback(env.adjoin((Frame)result.getHead()), globals);
                    break;
                case 2:
                    result = this.MatchListHead(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        // Without Callxoperator only getHead is used, so frames from alternatives
                        // later in the stream are never turned into results.
                        if (exp != ParserSymbols.Callxoperator)
                            stream = this.BuildPatternResult(env.adjoin((Frame)result.getHead()), globals);
                        else 
                            stream = result.flatmap(
                                new GenericInternalFunction(
                                    this, 
                                    35,
                                    globals
                                )
                            );
                    }
                    break;
                case 1:
                    result = this.MatchAlternatives(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                            stream = this.BuildNegationResult(env.adjoin((Frame)result.getHead()), globals);
                        else 
                            stream = result.flatmap(
                                new GenericInternalFunction(
                                    this, 
                                    20,
                                    globals
                                )
                            );
                    }
                    break;
                case 0:
                    result = this.MatchAnyOfList(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                            stream = this.BuildOptionalResult(env.adjoin((Frame)result.getHead()), globals);
                        else 
                            stream = result.flatmap(
                                new GenericInternalFunction(
                                    this, 
                                    11,
                                    globals
                                )
                            );
                    }
                    break;

            }
            // KStream.theEmptyStream is compared by reference and is the only failure signal the
            // match methods use, so any other returned object counts as a match.
            if (result != KStream.theEmptyStream)
                return stream;
            // On failure under Callxoperator the caller gets an empty stream instead of an
            // exception.
            if (exp == ParserSymbols.Callxoperator) {                
                return KStream.theEmptyStream;
            }
            
            // Otherwise a SymbolAtom exp is returned unchanged, and any other exp means the input
            // lies outside what this closure handles, so it throws.
            if (exp is SymbolAtom) {
                return exp;
            } else { 
                throw new OutOfTheLanguageException(exp);
            }
        }       

        #endregion

        #region getcopy

        /// <summary>
        /// Makes a closure with the same closureid over another environment; the constructor does
        /// not keep globals, so passing null there has no effect on the copy.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternClosure(closureid, env, null);
        }

        #endregion

        /**
	    * Functions for closure with id 3
	    */

	    public Flowable MatchEmptyPattern(Compound exp, Environment env, Globals globals) {

		    // Id 3 accepts exactly one argument, and it must be a SegmentAtom whose isEmpty is
		    // true; nil or two or more arguments fail before the element is looked at. Success
		    // yields PairFrame.nil, a frame with no bindings returned directly as the Flowable.
		    Frame cframe = PairFrame.nil;
		    if (exp == Compound.nil || exp.cdr != Compound.nil)
			    return KStream.theEmptyStream;

		    if (exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchEmptyFallback(Environment env, Globals globals) {

		    // Looks up ParserSymbols.Segment in the adjoined environment and applies it to an
		    // empty argument list with a null expression, so the result is whatever that function
		    // gives for an empty call.
		    return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);

	    }

	    public Flowable MatchListHead(Compound exp, Environment env, Globals globals) {

		    // Entry point for id 2, starting from an empty frame. MatchFirstElement tests the
		    // first argument and binds it to TheType; each frame it yields continues at label 34
		    // with the remaining arguments. An empty argument list fails at once.
		    Frame cframe = PairFrame.nil;
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchFirstElement(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 34, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// The list here starts at the second argument; if it is nil, the match fails, so id 2
	    /// needs at least two arguments.
	    /// </summary>
	    public Flowable BindSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp != Compound.nil) {
			    // Name receives the second argument exactly as given; no form check is applied to
			    // it.
			    cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
			    exp = exp.cdr;
		    } else
			    return KStream.theEmptyStream;
		    // Passing the same list as position and start makes the Props segment begin at the
		    // third argument, initially empty.
		    return MatchSegmentTail(exp, exp, env, cframe, globals);

	    }

	    /// <summary>
	    /// Collects the remaining arguments into the Props segment. saseg starts at iseg, is bound
	    /// into oconts, and its end moves forward after each element that MatchSegmentElement
	    /// accepts. Elements are tested against iframe, the running frame, while oconts, the frame
	    /// plus Props, is what a successful end returns. Example: rest (a b) where neither element
	    /// is a VbProp form starting with StyleName gives a frame whose Props segment runs from a
	    /// to nil; if b were such a form, the whole match would fail.
	    /// </summary>
	    public Flowable MatchSegmentTail(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {

		    Flowable result = null;
		    Frame oconts = cframe;
		    Flowable iframe = cframe;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    oconts = oconts.addBinding(new Binding(ParserSymbols.Props, saseg));
		    // Each pass first tries to end the match here and saves label 32 as a way to resume;
		    // otherwise the element must pass the check before the position advances.
		    while (exp != Compound.nil) {
			    if ((result = this.MatchEndOfList(exp, oconts, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 32, exp, iseg, cframe, env, globals));
			    // A refused element ends the whole match rather than shortening the segment, so
			    // success needs every remaining element to pass.
			    if ((iframe = this.MatchSegmentElement(exp.car, (Frame)iframe, env, globals)) != KStream.theEmptyStream) {
				    exp = exp.cdr;
				    // If the element test yields more than one frame, the loop hands over to label
				    // 33, which restarts MatchSegmentTail from the next element for each frame
				    // while keeping the original iseg as segment start.
				    if (!iframe.isSingletonStream())
					    return iframe.flatmap(new GenericInternalFunction(this, 33, exp, iseg, globals));
				    iframe = (Frame)iframe.getHead();
			    } else
				    return KStream.theEmptyStream;
			    // Moves the end of the same SegmentAtom object that was handed to the Props
			    // binding in oconts.
			    saseg.setEnd(exp);
		    }
		    // Reached with exp at nil, so this returns oconts with Props spanning everything after
		    // the second argument.
		    return this.MatchEndOfList(exp, oconts, env, globals);

	    }

	    /// <summary>
	    /// Inverts MatchSingleTerm: an element passes, with cframe unchanged, only if it is not a
	    /// ParserSymbols.VbProp form whose first operand equals StyleName. Any bindings the inner
	    /// test made are dropped.
	    /// </summary>
	    public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if (this.MatchSingleTerm(exp, cframe, env, globals) != KStream.theEmptyStream)
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchSingleTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr,
		    // the operands after the functor, is matched next; null fails the test.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			    return this.MatchTermRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchTermRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be equalp to StyleName; a VbProp form with no operands or a
		    // different first operand fails.
		    if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.StyleName))
			    exp = exp.cdr;
		    else
			    return KStream.theEmptyStream;
		    // If cframe already binds ParserSymbols.Resprop, the remaining operands must repeat
		    // that segment exactly; otherwise a new segment is opened.
		    if (cframe.getValue(ParserSymbols.Resprop) != null)
			    return this.MatchSegmentBound(exp, cframe, env, globals);
		    else
			    return this.MatchSegmentBind(exp, exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Binds Resprop to a SegmentAtom from iseg to the current position and grows it one
	    /// element per pass. Each position is a candidate end tested with MatchEndOfFrame, which
	    /// accepts only nil, so a successful segment spans all the remaining operands: for operands
	    /// (1 2), the bound segment runs from 1 to nil.
	    /// </summary>
	    public Flowable MatchSegmentBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

		    Frame oconts = cframe;
		    Flowable result = null;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    // cframe now carries Resprop, while oconts keeps the frame without it, so the label 30
		    // retry can open its own segment.
		    cframe = cframe.addBinding(new Binding(ParserSymbols.Resprop, saseg));
		    while (exp != Compound.nil) {
			    if ((result = this.MatchEndOfFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 30, exp, iseg, oconts, env, globals));
			    exp = exp.cdr;
			    // Advances the end of the SegmentAtom already bound under Resprop.
			    saseg.setEnd(exp);
		    }
		    return this.MatchEndOfFrame(exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Walks the bound segment from getStart up to getEnd, requiring each operand to be equalp
	    /// to the segment element in the same place, then requires the operands to end there.
	    /// Example: a bound segment (x y) accepts operands (x y) but not (x) or (x y z).
	    /// </summary>
	    public Flowable MatchSegmentBound(Compound exp, Frame cframe, Environment env, Globals globals) {

		    Compound lseg = null;
		    Compound pexp = null;
		    // A Resprop value that is not a SegmentAtom throws the #3055 error instead of failing
		    // the match.
		    Sexp ovalue = cframe.getBinding(ParserSymbols.Resprop).firstValue();
		    SegmentAtom ovseg;
		    if (ovalue is SegmentAtom) {
			    ovseg = (SegmentAtom)ovalue;
			    lseg = ovseg.getEnd();
			    pexp = ovseg.getStart();
		    } else
			    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		    // pexp != lseg compares list cells by reference, so the walk stops at the exact cell
		    // where the segment was cut.
		    while (pexp != lseg) {
			    if (exp == Compound.nil || !exp.car.equalp(pexp.car))
				    return KStream.theEmptyStream;
			    pexp = pexp.cdr;
			    exp = exp.cdr;
		    }
		    return this.MatchBoundEnd(exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Accepts only when no operands remain after the repeated segment.
	    /// </summary>
	    public Flowable MatchBoundEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// Accepts only at the end of the operand list; MatchSegmentBind relies on this to choose
	    /// where its segment stops.
	    /// </summary>
	    public Flowable MatchEndOfFrame(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// Tries the accepted forms for id 2's first argument through MatchPrefixSegment, then,
	    /// through label 29, binds TheType to that argument in every frame that matched.
	    /// </summary>
	    public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    Flowable stream = null;
		    stream = this.MatchPrefixSegment(exp, cframe, env, globals);
		    return stream.flatmap(new GenericInternalFunction(this, 29, exp, env, globals));

	    }

	    /// <summary>
	    /// Stores the whole first argument, not its operands, under TheType; BuildPatternResult
	    /// later reads it back through the adjoined environment.
	    /// </summary>
	    public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
		    return cframe;

	    }

	    /// <summary>
	    /// First of six forms for id 2: a TypeMarker form whose single operand is WLCommandName.
	    /// Its frames are interleaved with a GenericPromise at label 28, saved with the unmodified
	    /// frame oconts, which leads through labels 27 to 24 to the other five forms.
	    /// </summary>
	    public Flowable MatchPrefixSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    Frame oconts = cframe;
		    Flowable stream = null;
		    stream = this.MatchPairEntry(exp, cframe, env, globals);
		    return stream.interleave(new GenericPromise(this, 28, exp, oconts, env, globals));

	    }

	    /// <summary>
	    /// MatchSequenceItem, MatchSequenceStep, MatchQuoteItem, MatchCompoundItem and
	    /// MatchPatternItem only forward to the form tests; call pairs them with labels 24, 25, 26,
	    /// 27 and 28.
	    /// </summary>
	    public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchOperatorExpr(exp, cframe, env, globals);

	    }

	    public Flowable MatchSequenceStep(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchTrailingTerm(exp, cframe, env, globals);

	    }

	    public Flowable MatchQuoteItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchTrailingItem(exp, cframe, env, globals);

	    }

	    public Flowable MatchCompoundItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchDoubleSequence(exp, cframe, env, globals);

	    }

	    public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchDoubleEntry(exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Accepts a TypeDotMarker form whose first operand is an IdMarker of ValmeRiaName and whose
	    /// second and last operand is an IdMarker of WLOptionName.
	    /// </summary>
	    public Flowable MatchOperatorExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// Tests the first operand now and defers the rest through flatmap at label 23, so the
	    /// trailing-operand test runs once for each frame from the first test; no operands at all
	    /// fail.
	    /// </summary>
	    public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp != Compound.nil) {
			    Flowable result = this.MatchVariableOperand(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 23, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// Exactly one operand may remain: nil or two or more operands fail before any form test.
	    /// </summary>
	    public Flowable MatchSingletonCompound(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchVariableTerm(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchVariableTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchVariableEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    /// <summary>
	    /// The IdMarker form must hold exactly one operand, equalp to WLOptionName; both (IdMarker)
	    /// and (IdMarker WLOptionName x) fail.
	    /// </summary>
	    public Flowable MatchVariableEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLOptionName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    /// <summary>
	    /// Same shape as MatchVariableTerm, but the single IdMarker operand must be ValmeRiaName.
	    /// </summary>
	    public Flowable MatchVariableOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchVariableOperandEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchVariableOperandEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchTrailingTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Fifth form for id 2, tried at label 25: a TypeMarker form whose single operand is
		    // WLOptionName.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchTrailingEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchTrailingEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLOptionName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchTrailingItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Fourth form for id 2, tried at label 26: a TypeDotMarker form with two operands.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchTrailingList(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchTrailingList(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be (IdMarker ValmeRiaName); through label 22 exactly one more
		    // operand, (IdMarker WLCheckName), must follow.
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchDoubleOperand(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleItem(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // One operand left, no more and no fewer.
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchDoubleTerm(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchDoubleTermEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleTermEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is WLCheckName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCheckName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchDoubleOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchDoubleEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is ValmeRiaName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchDoubleSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Third form for id 2, tried at label 27: a TypeMarker form whose single operand is
		    // WLCheckName.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchDoubleSequenceEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCheckName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchDoubleEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Second form for id 2, tried at label 28: a TypeDotMarker form with two operands.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchDoubleRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchDoubleRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be (IdMarker ValmeRiaName); through label 21 exactly one more
		    // operand, (IdMarker WLCommandName), must follow.
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchPairOperand(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchPairItem(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchPairTerm(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchPairTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchPairEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is WLCommandName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCommandName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchPairOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchPairRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchPairEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Called directly from MatchPrefixSegment, so this TypeMarker WLCommandName form is
		    // tried before any promise is forced.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchPairFinal(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchPairFinal(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCommandName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable BuildPatternResult(Environment env, Globals globals) {

		    // Reads everything from the adjoined environment, so the TheType, Name and Props
		    // bindings of the matched frame must be present; VbObjectMarker and VbProp are
		    // expected to be found there as well.
		    Flowable fe = env.lookupVariable(ParserSymbols.VbObjectMarker);
		    Flowable fnippexpl = env.lookupVariable(ParserSymbols.TheType);
		    Flowable fptnr = env.lookupVariable(ParserSymbols.Name);
		    Flowable rtes = env.lookupVariable(ParserSymbols.VbProp);
            Compound t;
            // The constant operand list (StyleName Integer0 FALSE) is built on first use and
            // cached in SexpressionAtomTable.UnsetCompound55, so later calls reuse the same
            // Compound instance.
            if (SexpressionAtomTable.UnsetCompound55 == null)
                SexpressionAtomTable.UnsetCompound55 = t = new Compound(SexpressionAtomTable.StyleName, new Compound(SexpressionAtomTable.Integer0, new Compound(Globals.FALSE, Compound.nil)));
            else
                t = SexpressionAtomTable.UnsetCompound55;
            // Applies the VbObjectMarker function to a list made with crossCons and crossAppend:
            // the TheType value, the Name value, the result of applying VbProp to the cached list,
            // and finally the elements of the Props segment.
            return fe.apply(((fnippexpl.crossCons(fptnr.crossCons(rtes.apply(t,null,globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))))),null,globals);

	    }

	    public Flowable MatchAlternatives(Compound exp, Environment env, Globals globals) {

		    // Entry point for id 1, laid out like MatchListHead: MatchNegation tests the first
		    // argument and binds it to TheType, then label 19 binds Name and collects the rest. An
		    // empty list fails.
		    Frame cframe = PairFrame.nil;
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchNegation(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAlternativeBind(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Needs a second argument for Name; without it id 1 fails here.
		    if (exp != Compound.nil) {
			    cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
			    exp = exp.cdr;
		    } else
			    return KStream.theEmptyStream;
		    return this.MatchAlternativeSegment(exp, exp, env, cframe, globals);

	    }

	    /// <summary>
	    /// Same collection loop as MatchSegmentTail, with labels 17 and 18 as its continuations and
	    /// MatchAlternativeElement as the element test.
	    /// </summary>
	    public Flowable MatchAlternativeSegment(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {

		    Flowable result = null;
		    Frame oconts = cframe;
		    Flowable iframe = cframe;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    oconts = oconts.addBinding(new Binding(ParserSymbols.Props, saseg));
		    while (exp != Compound.nil) {
			    if ((result = this.MatchAlternativeEnd(exp, oconts, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 17, exp, iseg, cframe, env, globals));
			    if ((iframe = this.MatchAlternativeElement(exp.car, (Frame)iframe, env, globals)) != KStream.theEmptyStream) {
				    exp = exp.cdr;
				    if (!iframe.isSingletonStream())
					    return iframe.flatmap(new GenericInternalFunction(this, 18, exp, iseg, globals));
				    iframe = (Frame)iframe.getHead();
			    } else
				    return KStream.theEmptyStream;
			    saseg.setEnd(exp);
		    }
		    return this.MatchAlternativeEnd(exp, oconts, env, globals);

	    }

	    public Flowable MatchAlternativeElement(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // An element passes only if it is not a VbProp form whose first operand equals
		    // BorderStyleName.
		    if (this.MatchAlternativeCheck(exp, cframe, env, globals) != KStream.theEmptyStream)
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAlternativeCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			    return this.MatchAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be BorderStyleName; what follows either repeats a segment
		    // already bound to Resprop or opens a new one, as in MatchTermRest.
		    if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.BorderStyleName))
			    exp = exp.cdr;
		    else
			    return KStream.theEmptyStream;
		    if (cframe.getValue(ParserSymbols.Resprop) != null)
			    return this.MatchAlternativeBound(exp, cframe, env, globals);
		    else
			    return this.MatchAlternativeRun(exp, exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Opens a Resprop segment at iseg and accepts only once it reaches the end of the
	    /// operands; label 15 is the retry point one element further on, using oconts, the frame
	    /// without Resprop.
	    /// </summary>
	    public Flowable MatchAlternativeRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

		    Frame oconts = cframe;
		    Flowable result = null;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(ParserSymbols.Resprop, saseg));
		    while (exp != Compound.nil) {
			    if ((result = this.MatchAlternativeRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 15, exp, iseg, oconts, env, globals));
			    exp = exp.cdr;
			    saseg.setEnd(exp);
		    }
		    return this.MatchAlternativeRest(exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Operands must equal the bound segment cell by cell and then end; a Resprop value that is
	    /// not a SegmentAtom throws the #3055 error.
	    /// </summary>
	    public Flowable MatchAlternativeBound(Compound exp, Frame cframe, Environment env, Globals globals) {

		    Compound lseg = null;
		    Compound pexp = null;
		    Sexp ovalue = cframe.getBinding(ParserSymbols.Resprop).firstValue();
		    SegmentAtom ovseg;
		    if (ovalue is SegmentAtom) {
			    ovseg = (SegmentAtom)ovalue;
			    lseg = ovseg.getEnd();
			    pexp = ovseg.getStart();
		    } else
			    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		    while (pexp != lseg) {
			    if (exp == Compound.nil || !exp.car.equalp(pexp.car))
				    return KStream.theEmptyStream;
			    pexp = pexp.cdr;
			    exp = exp.cdr;
		    }
		    return this.MatchAlternativeFinal(exp, cframe, env, globals);

	    }

	    public Flowable MatchAlternativeFinal(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegation(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Tries the two forms accepted for id 1's first argument and binds TheType to that
		    // argument through label 14.
		    Flowable stream = null;
		    stream = this.MatchNegatedSegment(exp, cframe, env, globals);
		    return stream.flatmap(new GenericInternalFunction(this, 14, exp, env, globals));

	    }

	    public Flowable BindNegatedValue(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
		    return cframe;

	    }

	    public Flowable MatchNegatedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // First form: TypeMarker with the single operand WLTextName; the promise at label 13
		    // then tries the TypeDotMarker form from the unmodified frame oconts.
		    Frame oconts = cframe;
		    Flowable stream = null;
		    stream = this.MatchNegatedSequence(exp, cframe, env, globals);
		    return stream.interleave(new GenericPromise(this, 13, exp, oconts, env, globals));

	    }

	    public Flowable MatchNegatedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchNegatedEntry(exp, cframe, env, globals);

	    }

	    public Flowable MatchNegatedEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Second form for id 1: a TypeDotMarker form with two operands.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchNegatedRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be (IdMarker ValmeRiaName); through label 12 exactly one more
		    // operand, (IdMarker WLTextName), must follow.
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchNegatedHead(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedTerm(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchNegatedOperand(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchNegatedEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is WLTextName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLTextName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchNegatedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchNegatedTail(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedTail(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchNegatedSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // TypeMarker form whose single operand is WLTextName, tried first for id 1.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchNegatedSequenceEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchNegatedSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLTextName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable BuildNegationResult(Environment env, Globals globals) {

		    // Same argument list as BuildPatternResult, except that VbProp is applied to
		    // (BorderStyleName Integer0), which has no third element.
		    Flowable fe = env.lookupVariable(ParserSymbols.VbObjectMarker);
		    Flowable fnippexpl = env.lookupVariable(ParserSymbols.TheType);
		    Flowable fptnr = env.lookupVariable(ParserSymbols.Name);
		    Flowable rtes = env.lookupVariable(ParserSymbols.VbProp);
            Compound t;
            // Cached in UnsetCompound56 on first use and reused by later calls.
            if (SexpressionAtomTable.UnsetCompound56 == null)
                SexpressionAtomTable.UnsetCompound56 = t = new Compound(SexpressionAtomTable.BorderStyleName, new Compound(SexpressionAtomTable.Integer0, Compound.nil));
            else
                t = SexpressionAtomTable.UnsetCompound56;
            return fe.apply(((fnippexpl.crossCons(fptnr.crossCons(rtes.apply(t,null,globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))))),null,globals);

	    }

	    public Flowable MatchAnyOfList(Compound exp, Environment env, Globals globals) {

		    // Entry point for id 0: MatchStarPrefix tests the first argument against four forms
		    // and binds it to TheType at label 5; label 10 then binds Name and collects the rest.
		    // An empty list fails.
		    Frame cframe = PairFrame.nil;
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchStarPrefix(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAnyOfRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Needs a second argument for Name; without it id 0 fails here.
		    if (exp != Compound.nil) {
			    cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
			    exp = exp.cdr;
		    } else
			    return KStream.theEmptyStream;
		    return this.MatchAnyOfSegment(exp, exp, env, cframe, globals);

	    }

	    /// <summary>
	    /// Same collection loop as MatchSegmentTail, with labels 8 and 9 as its continuations and
	    /// MatchAnyOfElement as the element test.
	    /// </summary>
	    public Flowable MatchAnyOfSegment(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {

		    Flowable result = null;
		    Frame oconts = cframe;
		    Flowable iframe = cframe;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    oconts = oconts.addBinding(new Binding(ParserSymbols.Props, saseg));
		    while (exp != Compound.nil) {
			    if ((result = this.MatchAnyOfEnd(exp, oconts, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 8, exp, iseg, cframe, env, globals));
			    if ((iframe = this.MatchAnyOfElement(exp.car, (Frame)iframe, env, globals)) != KStream.theEmptyStream) {
				    exp = exp.cdr;
				    if (!iframe.isSingletonStream())
					    return iframe.flatmap(new GenericInternalFunction(this, 9, exp, iseg, globals));
				    iframe = (Frame)iframe.getHead();
			    } else
				    return KStream.theEmptyStream;
			    saseg.setEnd(exp);
		    }
		    return this.MatchAnyOfEnd(exp, oconts, env, globals);

	    }

	    public Flowable MatchAnyOfElement(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // An element passes only if it is not a VbProp form whose first operand equals
		    // AlignmentName.
		    if (this.MatchAnyOfCheck(exp, cframe, env, globals) != KStream.theEmptyStream)
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchAnyOfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAnyOfCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			    return this.MatchAnyOfTail(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchAnyOfTail(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be AlignmentName; what follows either repeats the Resprop
		    // segment or opens a new one.
		    if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.AlignmentName))
			    exp = exp.cdr;
		    else
			    return KStream.theEmptyStream;
		    if (cframe.getValue(ParserSymbols.Resprop) != null)
			    return this.MatchRepeatBound(exp, cframe, env, globals);
		    else
			    return this.MatchRepeatSegment(exp, exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Opens a Resprop segment at iseg and accepts only at the end of the operands; label 6
	    /// retries one element further on from oconts, the frame without Resprop.
	    /// </summary>
	    public Flowable MatchRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

		    Frame oconts = cframe;
		    Flowable result = null;
		    SegmentAtom saseg = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(ParserSymbols.Resprop, saseg));
		    while (exp != Compound.nil) {
			    if ((result = this.MatchRepeatEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				    return result.interleave(new GenericPromise(this, 6, exp, iseg, oconts, env, globals));
			    exp = exp.cdr;
			    saseg.setEnd(exp);
		    }
		    return this.MatchRepeatEnd(exp, cframe, env, globals);

	    }

	    /// <summary>
	    /// Operands must equal the bound segment cell by cell and then end; a Resprop value that is
	    /// not a SegmentAtom throws the #3055 error.
	    /// </summary>
	    public Flowable MatchRepeatBound(Compound exp, Frame cframe, Environment env, Globals globals) {

		    Compound lseg = null;
		    Compound pexp = null;
		    Sexp ovalue = cframe.getBinding(ParserSymbols.Resprop).firstValue();
		    SegmentAtom ovseg;
		    if (ovalue is SegmentAtom) {
			    ovseg = (SegmentAtom)ovalue;
			    lseg = ovseg.getEnd();
			    pexp = ovseg.getStart();
		    } else
			    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		    while (pexp != lseg) {
			    if (exp == Compound.nil || !exp.car.equalp(pexp.car))
				    return KStream.theEmptyStream;
			    pexp = pexp.cdr;
			    exp = exp.cdr;
		    }
		    return this.MatchRepeatFinal(exp, cframe, env, globals);

	    }

	    public Flowable MatchRepeatFinal(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchRepeatEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil)
			    return cframe;
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Tries the forms for id 0's first argument, then binds TheType to the argument itself
		    // through label 5 in every frame that matched.
		    Flowable stream = null;
		    stream = this.MatchStarSegment(exp, cframe, env, globals);
		    return stream.flatmap(new GenericInternalFunction(this, 5, exp, env, globals));

	    }

	    public Flowable BindStarValue(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
		    return cframe;

	    }

	    public Flowable MatchStarSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Forms for id 0 in order: TypeMarker WLOptionName here, then through labels 4, 3 and
		    // 2 the TypeDotMarker form ending in WLOptionName, TypeMarker WLCheckName, and the
		    // TypeDotMarker form ending in WLCheckName.
		    Frame oconts = cframe;
		    Flowable stream = null;
		    stream = this.MatchOptionalItem(exp, cframe, env, globals);
		    return stream.interleave(new GenericPromise(this, 4, exp, oconts, env, globals));

	    }

	    /// <summary>
	    /// MatchStarItem, MatchStarTail and MatchStarRepeat only forward to the form tests; call
	    /// pairs them with labels 2, 3 and 4.
	    /// </summary>
	    public Flowable MatchStarItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchStarSequence(exp, cframe, env, globals);

	    }

	    public Flowable MatchStarTail(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchStarSingle(exp, cframe, env, globals);

	    }

	    public Flowable MatchStarRepeat(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    return this.MatchStarTerminal(exp, cframe, env, globals);

	    }

	    public Flowable MatchStarSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchStarRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be (IdMarker ValmeRiaName); through label 1 exactly one more
		    // operand, (IdMarker WLCheckName), must follow.
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchStarOperand(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarTerm(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // One operand left, no more and no fewer.
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchStarCheck(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchStarEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is WLCheckName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCheckName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchStarOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchStarFinal(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarFinal(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchStarSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Third form for id 0, tried at label 3: TypeMarker with the single operand
		    // WLCheckName.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchStarSingleEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarSingleEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLCheckName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchStarTerminal(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // Second form for id 0, tried at label 4: a TypeDotMarker form with two operands.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			    return this.MatchStarTerminalRest(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarTerminalRest(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // The first operand must be (IdMarker ValmeRiaName); through label 0 exactly one more
		    // operand, (IdMarker WLOptionName), must follow.
		    if (exp != Compound.nil) {
			    Flowable result = this.MatchStarHead(exp.car, cframe, env, globals);
			    return result.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
		    } else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchOptionalList(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // One operand left, no more and no fewer.
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
			    return this.MatchOptionalTerm(exp.car, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchOptionalTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchStarHeadEnd(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is WLOptionName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLOptionName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchStarHead(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			    return this.MatchStarHeadFinal(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchStarHeadFinal(Compound exp, Frame cframe, Environment env, Globals globals) {

		    // Accepts only an IdMarker form whose single operand is ValmeRiaName.
		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable MatchOptionalItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    // First form for id 0, tried directly from MatchStarSegment: TypeMarker with the
		    // single operand WLOptionName.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			    return this.MatchOptionalTail(((Compound)exp).cdr, cframe, env, globals);
		    else
			    return KStream.theEmptyStream;

	    }

	    public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals) {

		    if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.WLOptionName))
			    return KStream.theEmptyStream;
		    else
			    return cframe;

	    }

	    public Flowable BuildOptionalResult(Environment env, Globals globals) {

		    // Same argument list as BuildPatternResult, except that VbProp is applied to
		    // (AlignmentName Integer0).
		    Flowable fe = env.lookupVariable(ParserSymbols.VbObjectMarker);
		    Flowable fnippexpl = env.lookupVariable(ParserSymbols.TheType);
		    Flowable fptnr = env.lookupVariable(ParserSymbols.Name);
		    Flowable rtes = env.lookupVariable(ParserSymbols.VbProp);
            Compound t;
            // Cached in UnsetCompound57 on first use and reused by later calls.
            if (SexpressionAtomTable.UnsetCompound57 == null)
                SexpressionAtomTable.UnsetCompound57 = t = new Compound(SexpressionAtomTable.AlignmentName, new Compound(SexpressionAtomTable.Integer0, Compound.nil));
            else
                t = SexpressionAtomTable.UnsetCompound57;
            return fe.apply(((fnippexpl.crossCons(fptnr.crossCons(rtes.apply(t,null,globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))))),null,globals);

	    }

    }
}
