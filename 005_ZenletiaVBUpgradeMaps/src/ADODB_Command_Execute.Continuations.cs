/*
 * Adds argument binding and a label-driven continuation dispatcher to the ADODB_Command_Execute
 * closure. EvaluateArguments accepts an expression only when the matcher helper recognises it as
 * an AmpDot functor form. BindTwoArguments2 then puts its two operands into the frame under X and
 * Y and returns that frame as the result. The call override resumes suspended work: each label
 * selects one stage method. Chained labels pair that stage's stream with a GenericPromise carrying
 * the next lower label and the same state, while frame-receiving labels take the frame from arg
 * and the rest from state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Maps
{
    
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    
    public partial class ADODB_Command_Execute : ClosureAtom
    {
        /// <summary>
        /// Turns an expression into either one binding frame or nothing. An AmpDot form with
        /// exactly two operands yields one frame holding X and Y; anything else yields the empty
        /// stream. Recognising the form is delegated to WfeHelper, with the AmpDot symbol given as
        /// the expected functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's result replaces exp, so the rest of the method sees whatever the helper
            // returned rather than the original input. Casting to object makes the null test a
            // plain reference comparison, bypassing any == or != operator that Sexp or its
            // subtypes might overload. A null result means the expression is not an AmpDot form.
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ReservedSymbols.AmpDot))))) != null)
            {
                // The result is treated as a Compound, and its cdr drops the head, leaving only
                // the operands. For a form with head AmpDot and operands a and b, the list passed
                // on is (a b). If the helper returned something that is not a Compound, this cast
                // throws InvalidCastException.
                return this.BindTwoArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // An expression that is not an AmpDot form produces the empty stream, so callers
                // get no frames rather than null or an exception.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds a two-element operand list by position: the first element under X, the second
        /// under Y. The frame passed in is extended with addBinding, and the extended frame is
        /// returned directly, which compiles because Frame is assignable to the Flowable return
        /// type. Reassigning cframe only changes the local parameter; the caller's variable still
        /// refers to what it passed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Arity is checked first so that both car reads below are sure to find an element. A
            // list of length 3, such as (a b c), falls to the empty stream, and so do a
            // one-element list and an empty list of length 0.
            if ((exp.Length() == 2))
            {
                // Each operand is cast to Flowable before binding, so an operand that is not a
                // Flowable throws InvalidCastException here. The result of addBinding is kept
                // because the Y binding and the return value must build on the frame that already
                // holds X.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Advancing to cdr moves to the second operand; with length 2 confirmed, this cdr
                // holds exactly one element.
                exp = exp.cdr;
                // Y is bound on the frame returned from the X binding, so the returned frame
                // carries both names; binding on the original cframe would lose X.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // A wrong operand count counts as a failed match and is reported as the empty
                // stream, the same as a non-AmpDot form in EvaluateArguments.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resumes a suspended computation: label picks the stage, state carries the values
        /// captured when the step was suspended, and arg supplies a frame for the stages that
        /// consume one. Two state layouts appear. Chain labels 48–45, 38–34, 10–9 and 6–5 read exp,
        /// frame, environment and globals from state[0..3] and ignore arg. The other labels cast
        /// arg to Frame and read their list operand or operands from the front of state, followed
        /// by environment and globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null when label matches no case, since the switch has no default; callers
            // receive null for any label outside 0 through 48.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch ((label))
            {
                // Labels 48 down to 45 form one chain, each step handing off to the label one
                // lower. A wrong object in any state slot makes its cast throw
                // InvalidCastException, and a state array shorter than four throws
                // IndexOutOfRangeException.
                case 48:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f248 = this.EvaluateHeadOfStream(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    // The promise is given this closure, label 47 and the same four values in the
                    // same order, which are exactly the slots case 47 reads back. Resuming it
                    // therefore continues the chain with unchanged expression, frame, environment
                    // and globals.
                    Zenletia.Kablok.Runtime.utils.GenericPromise c248 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 47, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    // The head stage's stream is joined with the deferred continuation through
                    // interleave rather than returned alone, so results from the later stages
                    // become part of this label's result.
                    result = f248.interleave(c248);
                    break;
                case 47:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f247 = this.EvaluateSecondStage(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c247 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 46, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    // Same pattern one step later: the second stage's stream is interleaved with a
                    // promise for label 46 built from the same four values.
                    result = f247.interleave(c247);
                    break;
                case 46:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f246 = this.EvaluateThirdStage(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c246 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 45, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f246.interleave(c246);
                    break;
                case 45:
                    // Label 45 ends the chain: its stage result is returned as-is, with no further
                    // promise. A computation started at 48 therefore schedules the head, second,
                    // third and fourth stages, each built from the same four state values.
                    result = this.EvaluateFourthStage(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 44:
                    // From here down to label 39, arg is the frame produced by an earlier stream
                    // and is cast to Frame. State shifts so that state[0] is the Compound,
                    // state[1] the environment and state[2] the globals. A null arg passes through
                    // the cast as null.
                    result = this.ResolveCompoundForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 43:
                    result = this.ResolveCompoundArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 42:
                    result = this.ExpandCompoundForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 41:
                    result = this.ExpandCompoundArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 40:
                    result = this.RewriteCompoundForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 39:
                    result = this.RewriteCompoundArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 38:
                    // Labels 38 down to 34 form a second chain with the same four-slot layout as
                    // 48 to 45. The bindings, deferred, with-frame and wrapped stages each
                    // interleave with a promise for the next lower label.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f238 = this.EvaluateBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c238 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 37, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f238.interleave(c238);
                    break;
                case 37:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f237 = this.EvaluateDeferred(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c237 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f237.interleave(c237);
                    break;
                case 36:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f236 = this.EvaluateWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c236 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 35, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f236.interleave(c236);
                    break;
                case 35:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f235 = this.EvaluateWrapped(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c235 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f235.interleave(c235);
                    break;
                case 34:
                    // Label 34 ends the second chain and returns its stage result without
                    // scheduling another promise.
                    result = this.EvaluateAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 33:
                    // Labels 33 and 32 use the three-slot layout, with the frame taken from arg.
                    result = this.EvaluateSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 32:
                    result = this.EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 31:
                    // Loop labels 31, 29, 21 and 19 carry two Compound values in state[0] and
                    // state[1], so environment and globals move to state[2] and state[3], and
                    // state needs four slots rather than three. The frame still comes from arg.
                    result = this.EvaluateSequenceLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 30:
                    result = this.EvaluateFrameSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 29:
                    result = this.MatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 28:
                    result = this.BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 27:
                    result = this.MatchSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 26:
                    result = this.MatchSegmentDelegate3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 25:
                    result = this.MatchWithSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 24:
                    result = this.BindSingleVariable2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 23:
                    result = this.MatchSingleElement2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 22:
                    result = this.MatchSegmentsEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 21:
                    result = this.MatchSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 20:
                    result = this.MatchChainEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 19:
                    result = this.MatchChainLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 18:
                    result = this.BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 17:
                    result = this.MatchOptionalElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 16:
                    result = this.MatchSegmentDelegate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 15:
                    result = this.BeginSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 14:
                    result = this.BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 13:
                    // Label 13 is a frame-receiving case whose first slot is cast to Sexp rather
                    // than Compound, so any expression, not only a list, may be stored there.
                    result = this.AddSexpBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 12:
                    result = this.EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 11:
                    result = this.BindWholeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 10:
                    // Labels 10 and 9 form a two-step chain: the tail stage is interleaved with a
                    // promise for label 9, which evaluates the body from the same four values.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable soltezo0 = this.EvaluateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c210 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = soltezo0.interleave(c210);
                    break;
                case 9:
                    // Label 9 is the last step of that chain and returns the body's stream without
                    // scheduling anything further.
                    result = this.EvaluateBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 8:
                    // Labels 8 and 7 return to the frame-from-arg layout with three state slots.
                    result = this.MatchSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    result = this.BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 6:
                    // Labels 6 and 5 form the last chain. The alternative-sequence stage is
                    // interleaved with a promise for label 5, and label 5 returns the
                    // first-alternative stage directly.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f26 = this.MatchAlternativeSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    Zenletia.Kablok.Runtime.utils.GenericPromise c26 = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = f26.interleave(c26);
                    break;
                case 5:
                    result = this.MatchFirstAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 4:
                    // Labels 4 down to 1 use the three-slot layout, each passing a Compound from
                    // state[0] and the frame from arg.
                    result = this.MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    result = this.MatchSegmentDelegate2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = this.MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    result = this.BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Label 0 mirrors label 13: its first slot is cast to a general Sexp, and the
                    // frame comes from arg.
                    result = this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            // Every case assigns result before breaking, so null comes back only for an unmatched
            // label or when the chosen stage method itself returns null.
            return result;
        }
    }
}
