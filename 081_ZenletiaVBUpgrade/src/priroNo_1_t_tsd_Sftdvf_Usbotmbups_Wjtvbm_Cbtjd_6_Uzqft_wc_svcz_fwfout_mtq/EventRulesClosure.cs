namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{    
    using System;
    using parser = Zenletia.Kablok.Runtime.parser.sexpressions;
    using evaluator = Zenletia.Kablok.Runtime.evaluator.streams;
    using expressions = Zenletia.Kablok.Runtime.parser.sexpressions;
    using utils = Zenletia.Kablok.Runtime.utils;
    using environments = Zenletia.Kablok.Runtime.evaluator.environments;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    
    /// <summary>
    /// Serializable closure atom whose four behaviours share one class and differ only by
    /// closureid. The public methods are steps of those behaviours, reached either directly from a
    /// body or indirectly through call when a deferred step is resumed.
    /// </summary>
    [Serializable()]
    public class EventRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        // Closure 3: keyboard and mouse event signatures.
        public evaluator.Flowable BindEventSignatureArgs(Compound exp, environments.Environment env, Globals globals)
        {
            // Binds closure 3's four-element argument list into a new frame: the first element
            // becomes ObjectTypeName, the second is skipped, the third becomes EventKeyword and
            // the fourth Args. For a list (T x E A) the frame holds ObjectTypeName=T,
            // EventKeyword=E and Args=A. Any other length returns KStream.theEmptyStream, which
            // apply treats as arguments that do not fit.
            environments.Frame frame = environments.PairFrame.nil;
            if (exp.Length() == 4)
            {
                frame = frame.addBinding(new environments.Binding(ParserSymbols.ObjectTypeName, (evaluator.Flowable)exp.car));
                // Taking cdr twice steps past the second element, so that element is never bound
                // and only its presence counts toward the length of four.
                exp = exp.cdr.cdr;
                frame = frame.addBinding(new environments.Binding(ParserSymbols.EventKeyword, (evaluator.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(ParserSymbols.Args, (evaluator.Flowable)exp.car));
                // apply takes getHead() of this returned frame as the Frame to adjoin to the
                // captured environment.
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 3, run in an environment that already holds the frame from
        /// BindEventSignatureArgs. It first compares ObjectTypeName with a cached atom through the
        /// environment's IsEqual function. Only when that holds does it try three families in turn:
        /// IsKeyUpDownEvent with HasTwoIntegerArgs, then IsKeyPressEvent with HasOneIntegerArg,
        /// then IsMouseEvent with HasMouseArgs. The families are chained as an or through flatmap
        /// labels 23 and 18 and finished by label 16, so the first non-false value is the answer.
        /// </summary>
        public evaluator.Flowable EventSignatureBody(environments.Environment env, Globals globals)
        {
            // The argument list is built with crossCons ending in Compound.nil, giving the
            // two-element list (ObjectTypeName value, cached atom); apply receives null as its
            // expression argument.
            evaluator.Flowable sameType = env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.ObjectTypeName).crossCons(((parser.Sexp)CachedAtoms.z1116081).crossCons((evaluator.Flowable)Compound.nil)), (evaluator.Flowable)null, globals);
            // A false type comparison ends the body at once, so none of the event-name or argument
            // tests run and the closure answers Globals.FALSE.
            if ((object)sameType.getHead() == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            // Acts as an and: HasTwoIntegerArgs runs only when the name test is not FALSE,
            // otherwise the value is Globals.FALSE without looking at Args.
            evaluator.Flowable keyUpDown = (object)this.IsKeyUpDownEvent(env, globals).getHead() == (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : this.HasTwoIntegerArgs(env, globals);
            // flatmap hands each element of the and-result to call with label 23, which runs
            // OrKeyPressSignature with the env and globals carried in the state array.
            return keyUpDown.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 23, new object[] { env, globals }));
        }
        
        /// <summary>
        /// Reads the head of the EventKeyword binding and turns the name matcher's stream into
        /// Globals.TRUE or Globals.FALSE. Matching starts from the empty PairFrame.nil, and any
        /// result other than the theEmptyStream instance, compared by reference, counts as a match.
        /// </summary>
        public evaluator.Flowable IsKeyUpDownEvent(environments.Environment env, Globals globals)
        {
            parser.Sexp eventName = env.lookupVariable(ParserSymbols.EventKeyword).getHead();
            if ((object)this.MatchKeyUpDownName(eventName, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Tries the first accepted name directly and the second lazily: the GenericPromise with
        /// label 22 makes call run MatchSecondKeyName with the same exp, frame, env and globals
        /// when interleave asks for it.
        /// </summary>
        public evaluator.Flowable MatchKeyUpDownName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchFirstKeyName(exp, cframe, env, globals).interleave((evaluator.Forzable)new utils.GenericPromise(this, 22, new object[] { exp, cframe, env, globals }));
        }
        
        /// <summary>
        /// Succeeds by returning the frame unchanged when exp equals its cached atom under equalp;
        /// no binding is added. Otherwise it fails with theEmptyStream.
        /// </summary>
        public evaluator.Flowable MatchSecondKeyName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp.equalp((parser.Sexp)CachedAtoms.z1116763))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same shape as MatchSecondKeyName with a different cached atom; this is the alternative
        /// that interleave tries first.
        /// </summary>
        public evaluator.Flowable MatchFirstKeyName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp.equalp((parser.Sexp)CachedAtoms.m116762))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reads the Args binding and reports whether it is a segment holding exactly two
        /// arguments, each an argument form whose type form is Integer, as checked by the chain
        /// below.
        /// </summary>
        public evaluator.Flowable HasTwoIntegerArgs(environments.Environment env, Globals globals)
        {
            parser.Sexp arguments = env.lookupVariable(ParserSymbols.Args).getHead();
            if ((object)this.MatchTwoIntegerArgsSegment(arguments, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Only a SegmentAtom can match; its segmentValue list is what the chain walks. Any other
        /// Args value fails straight away.
        /// </summary>
        public evaluator.Flowable MatchTwoIntegerArgsSegment(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.SegmentAtom)
            {
                return this.MatchTwoIntegerArgsList(((parser.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty segment fails here. The first element goes to MatchFirstIntegerArg, and for
        /// each frame that yields, label 21 resumes at MatchLastIntegerArgList on the remaining
        /// elements, so the two checks run in order and the second receives the frame from the
        /// first.
        /// </summary>
        public evaluator.Flowable MatchTwoIntegerArgsList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchFirstIntegerArg(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Requires exactly one element left after the first argument: with three arguments the
        /// tail has two and fails, with one argument the tail is empty and fails.
        /// </summary>
        public evaluator.Flowable MatchLastIntegerArgList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return this.MatchLastIntegerArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression approves for
        /// ParserSymbols.VbArg, signalled by a non-null result. That result is cast to Compound and
        /// its head dropped with cdr before the parts are checked.
        /// </summary>
        public evaluator.Flowable MatchLastIntegerArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchLastIntegerArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least two parts: the first is skipped, the second must be an Integer type form,
        /// and label 20 then checks that exactly one part follows. Example: parts (n (Integer) d)
        /// skip n, match (Integer) and leave (d), which CheckLastIntegerArgEnd accepts; parts (n
        /// (Integer)) leave nil and fail.
        /// </summary>
        public evaluator.Flowable MatchLastIntegerArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchLastIntegerType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Passes the frame through only when exactly one element remains after the type form; none
        /// or two or more fail.
        /// </summary>
        public evaluator.Flowable CheckLastIntegerArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The type form must pass the Integer functor check and then carry nothing after its head,
        /// which MatchLastIntegerTypeEnd enforces.
        /// </summary>
        public evaluator.Flowable MatchLastIntegerType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Integer);
            if ((object)exp != null)
            {
                return this.MatchLastIntegerTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty tail means the type form had no elements beyond its head, so the frame passes;
        /// a type form with any extra element fails here.
        /// </summary>
        public evaluator.Flowable MatchLastIntegerTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same VbArg check as MatchLastIntegerArg, applied to the first list element; the two
        /// chains differ only in the continuation label used later (19 here, 20 there).
        /// </summary>
        public evaluator.Flowable MatchFirstIntegerArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchFirstIntegerArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Mirrors MatchLastIntegerArgParts: skip one part, require an Integer type form, then
        /// label 19 checks that exactly one part remains.
        /// </summary>
        public evaluator.Flowable MatchFirstIntegerArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchFirstIntegerType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Same test as CheckLastIntegerArgEnd, reached through its own label 19 so that the
        /// first-argument chain can resume independently.
        /// </summary>
        public evaluator.Flowable CheckFirstIntegerArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Integer functor check for the first argument's type form; a null result from
        /// wfeFunctorCheckExpression fails the match.
        /// </summary>
        public evaluator.Flowable MatchFirstIntegerType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Integer);
            if ((object)exp != null)
            {
                return this.MatchFirstIntegerTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchFirstIntegerTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 23 that completes the or between the key up/down branch and the
        /// key press branch. A symbolic value cannot be decided and raises UnknownErrorException.
        /// Any value other than Globals.FALSE is returned as the answer, so later branches are
        /// skipped. Only FALSE goes on to test IsKeyPressEvent and HasOneIntegerArg, whose result
        /// flows on to label 18.
        /// </summary>
        public evaluator.Flowable OrKeyPressSignature(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE)
            {
                return arg;
            }
            // The one-integer-argument test runs only when the key press name matched; otherwise
            // this branch is Globals.FALSE.
            evaluator.Flowable keyPress = (object)this.IsKeyPressEvent(env, globals).getHead() == (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : this.HasOneIntegerArg(env, globals);
            // Label 18 carries this branch's value to OrMouseSignature, the last alternative.
            return keyPress.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 18, new object[] { env, globals }));
        }
        
        /// <summary>
        /// Same conversion to Globals.TRUE or Globals.FALSE as IsKeyUpDownEvent, but against the
        /// single key press name.
        /// </summary>
        public evaluator.Flowable IsKeyPressEvent(environments.Environment env, Globals globals)
        {
            parser.Sexp eventName = env.lookupVariable(ParserSymbols.EventKeyword).getHead();
            if ((object)this.MatchKeyPressName(eventName, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// There is no interleave here, unlike the key up/down and mouse tests, because only one
        /// cached name is accepted.
        /// </summary>
        public evaluator.Flowable MatchKeyPressName(parser.Sexp expr, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (expr.equalp((parser.Sexp)CachedAtoms.z1116741))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reports whether Args is a segment of exactly one argument whose type form is Integer.
        /// </summary>
        public evaluator.Flowable HasOneIntegerArg(environments.Environment env, Globals globals)
        {
            parser.Sexp arguments = env.lookupVariable(ParserSymbols.Args).getHead();
            if ((object)this.MatchOneIntegerArgSegment(arguments, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Only a SegmentAtom matches; its segmentValue list is checked for a single element.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerArgSegment(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.SegmentAtom)
            {
                return this.MatchOneIntegerArgList(((parser.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a one-element list; both an empty segment and a segment of two or more
        /// arguments fail.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerArgList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return this.MatchOneIntegerArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The sole argument must pass the VbArg functor check before its parts are examined.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchOneIntegerArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Example: parts (k (Integer) d) skip k, match (Integer) and leave (d) for label 17; parts
        /// with no element or more than one element after the type form fail at
        /// CheckOneIntegerArgEnd.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchOneIntegerType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Exactly one element must remain after the type form for the frame to pass.
        /// </summary>
        public evaluator.Flowable CheckOneIntegerArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Integer functor check for the single argument's type form.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Integer);
            if ((object)exp != null)
            {
                return this.MatchOneIntegerTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchOneIntegerTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Last alternative of the or, reached through label 18 only when both keyboard branches
        /// gave Globals.FALSE. A symbolic value throws and a non-false one is returned unchanged.
        /// Otherwise it tests IsMouseEvent and, if that holds, HasMouseArgs, then passes the value
        /// to label 16 for the final symbolic check in MouseSignatureResult.
        /// </summary>
        public evaluator.Flowable OrMouseSignature(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE)
            {
                return arg;
            }
            // HasMouseArgs runs only when the event name is one of the three accepted mouse names.
            evaluator.Flowable mouse = (object)this.IsMouseEvent(env, globals).getHead() == (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : this.HasMouseArgs(env, globals);
            return mouse.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 16, new object[] { env, globals }));
        }
        
        /// <summary>
        /// Reads EventKeyword and answers Globals.TRUE when any of the three mouse names matches,
        /// judged by a result other than theEmptyStream.
        /// </summary>
        public evaluator.Flowable IsMouseEvent(environments.Environment env, Globals globals)
        {
            parser.Sexp eventName = env.lookupVariable(ParserSymbols.EventKeyword).getHead();
            if ((object)this.MatchMouseEventName(eventName, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Three accepted names are tried as nested interleaves: the first directly, the second
        /// through label 15, which itself interleaves the third through label 14.
        /// </summary>
        public evaluator.Flowable MatchMouseEventName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchFirstMouseName(exp, cframe, env, globals).interleave((evaluator.Forzable)new utils.GenericPromise(this, 15, new object[] { exp, cframe, env, globals }));
        }
        
        /// <summary>
        /// Innermost alternative, reached through label 14; returns the frame when exp equals its
        /// cached atom.
        /// </summary>
        public evaluator.Flowable MatchThirdMouseName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp.equalp((parser.Sexp)CachedAtoms.z1116723))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Middle alternative, reached through label 15.
        /// </summary>
        public evaluator.Flowable MatchSecondMouseName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp.equalp((parser.Sexp)CachedAtoms.m116722))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Alternative tried first, without any promise.
        /// </summary>
        public evaluator.Flowable MatchFirstMouseName(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp.equalp((parser.Sexp)CachedAtoms.z1116721))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reports whether Args is a segment of exactly four arguments shaped, in order, as button
        /// and shift with Integer type forms and X and Y with Single type forms.
        /// </summary>
        public evaluator.Flowable HasMouseArgs(environments.Environment env, Globals globals)
        {
            parser.Sexp arguments = env.lookupVariable(ParserSymbols.Args).getHead();
            if ((object)this.MatchMouseArgsSegment(arguments, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Only a SegmentAtom matches; any other Args value fails before the four positions are
        /// checked.
        /// </summary>
        public evaluator.Flowable MatchMouseArgsSegment(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.SegmentAtom)
            {
                return this.MatchMouseArgsList(((parser.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the four-step sequence; each step's frames feed the next through flatmap labels
        /// 13, 12 and 11, so a failure at any position empties the whole result. Example: a segment
        /// (b s x y) runs MatchButtonArg on b, then MatchShiftArgsList on (s x y), MatchXArgsList
        /// on (x y) and MatchYArgsList on (y).
        /// </summary>
        public evaluator.Flowable MatchMouseArgsList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchButtonArg(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Second position; fails when the list ran out after the button argument. Its frames go on
        /// through label 12.
        /// </summary>
        public evaluator.Flowable MatchShiftArgsList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchShiftArg(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Third position; fails when only button and shift were given. Its frames go on through
        /// label 11.
        /// </summary>
        public evaluator.Flowable MatchXArgsList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchXArg(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Last position: exactly one element must remain, so a fifth argument or a missing fourth
        /// makes the match fail.
        /// </summary>
        public evaluator.Flowable MatchYArgsList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return this.MatchYArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The Y argument must pass the VbArg functor check before its parts are examined.
        /// </summary>
        public evaluator.Flowable MatchYArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchYArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Skips the first part, requires a Single type form, and label 10 then demands exactly one
        /// trailing part.
        /// </summary>
        public evaluator.Flowable MatchYArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchYType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Exactly one part must follow the Y type form.
        /// </summary>
        public evaluator.Flowable CheckYArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Y uses ParserSymbols.Single, unlike the button and shift positions, which use Integer.
        /// </summary>
        public evaluator.Flowable MatchYType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Single);
            if ((object)exp != null)
            {
                return this.MatchYTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a Single type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchYTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The X argument must pass the VbArg functor check before its parts are examined.
        /// </summary>
        public evaluator.Flowable MatchXArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchXArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same part layout as the Y argument, continuing through label 9 to check the trailing
        /// part.
        /// </summary>
        public evaluator.Flowable MatchXArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchXType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Exactly one part must follow the X type form.
        /// </summary>
        public evaluator.Flowable CheckXArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// X also uses ParserSymbols.Single as its type functor.
        /// </summary>
        public evaluator.Flowable MatchXType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Single);
            if ((object)exp != null)
            {
                return this.MatchXTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a Single type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchXTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The shift argument must pass the VbArg functor check before its parts are examined.
        /// </summary>
        public evaluator.Flowable MatchShiftArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchShiftArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Skips the first part, requires an Integer type form, and continues through label 8 to
        /// check the trailing part.
        /// </summary>
        public evaluator.Flowable MatchShiftArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchShiftType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Exactly one part must follow the shift type form.
        /// </summary>
        public evaluator.Flowable CheckShiftArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Shift uses ParserSymbols.Integer as its type functor.
        /// </summary>
        public evaluator.Flowable MatchShiftType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Integer);
            if ((object)exp != null)
            {
                return this.MatchShiftTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an Integer type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchShiftTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First of the four mouse positions; the button argument must pass the VbArg functor
        /// check.
        /// </summary>
        public evaluator.Flowable MatchButtonArg(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.VbArg);
            if ((object)exp != null)
            {
                return this.MatchButtonArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Skips the first part, requires an Integer type form, and continues through label 7 to
        /// check the trailing part.
        /// </summary>
        public evaluator.Flowable MatchButtonArgParts(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchButtonType(exp.car, cframe, env, globals).flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Exactly one part must follow the button type form.
        /// </summary>
        public evaluator.Flowable CheckButtonArgEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Button uses ParserSymbols.Integer as its type functor.
        /// </summary>
        public evaluator.Flowable MatchButtonType(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (parser.Sexp)ParserSymbols.Integer);
            if ((object)exp != null)
            {
                return this.MatchButtonTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an Integer type form with nothing after its head.
        /// </summary>
        public evaluator.Flowable MatchButtonTypeEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Final continuation, label 16, of closure 3. After rejecting a symbolic value it returns
        /// Globals.FALSE for FALSE and the value itself otherwise, so the closure's answer is
        /// whichever branch value arrives here.
        /// </summary>
        public evaluator.Flowable MouseSignatureResult(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        
        // Closure 2: events that need mapping.
        public evaluator.Flowable BindMappedEventArgs(Compound exp, environments.Environment env, Globals globals)
        {
            // Binds closure 2's three arguments in order to Component, CompType and
            // ObjectTypeName. Any other count yields theEmptyStream, and apply then falls back to
            // its handling of arguments that do not fit.
            environments.Frame frame = environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                frame = frame.addBinding(new environments.Binding(ParserSymbols.Component, (evaluator.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(ParserSymbols.CompType, (evaluator.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(ParserSymbols.ObjectTypeName, (evaluator.Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 2. It computes (mapped and not from the user library and
        /// IsActiveXException of Component) or CheckForAxToIntrinsicControlArrayEvent of
        /// (ObjectTypeName, Component), with the or finished by labels 6 and 5. The mapping test
        /// looks ObjectTypeName up in VbEventsMappingTable through GetHash and counts a non-null
        /// result as mapped.
        /// </summary>
        public evaluator.Flowable MappedEventBody(environments.Environment env, Globals globals)
        {
            // GetHash receives the two-element list (ObjectTypeName value, VbEventsMappingTable
            // value).
            evaluator.Flowable mappedEvent = env.lookupVariable(ParserSymbols.GetHash).apply(env.lookupVariable(ParserSymbols.ObjectTypeName).crossCons(env.lookupVariable(ParserSymbols.VbEventsMappingTable).crossCons((evaluator.Flowable)Compound.nil)), (evaluator.Flowable)null, globals);
            // Negates IsNull: a non-FALSE IsNull answer gives FALSE, so isMapped is TRUE only when
            // the lookup produced something.
            evaluator.Flowable isMapped = (object)env.lookupVariable(ParserSymbols.IsNull).apply(mappedEvent.crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals).getHead() != (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : Globals.TRUE;
            evaluator.Flowable condition;
            if ((object)isMapped.getHead() != (object)Globals.FALSE)
            {
                // The complete name of CompType comes from running GetCompleteName through
                // MUtils.the_sexecuting with the SymbolTableRef binding; it is computed only for
                // mapped entries.
                evaluator.Flowable completeName = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.CompType).crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals);
                // Negates IsFromUserLibrary, so a complete name from the user library stops this
                // branch with FALSE.
                evaluator.Flowable notUserLibrary = (object)env.lookupVariable(ParserSymbols.IsFromUserLibrary).apply(completeName.crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals).getHead() != (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : Globals.TRUE;
                // IsActiveXException of Component is evaluated only when both earlier tests held,
                // and its own value becomes the condition.
                condition = (object)notUserLibrary.getHead() == (object)Globals.FALSE ? (evaluator.Flowable)Globals.FALSE : env.lookupVariable(ParserSymbols.IsActiveXException).apply(env.lookupVariable(ParserSymbols.Component).crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals);
            }
            else
            {
                // An unmapped type skips all three calls; the or in OrAxToIntrinsicEvent still
                // gets its chance.
                condition = Globals.FALSE;
            }
            // Label 6 routes each condition value to OrAxToIntrinsicEvent.
            return condition.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 6, new object[] { env, globals }));
        }
        
        /// <summary>
        /// Or step of closure 2: a symbolic condition throws, and a non-FALSE one is returned as
        /// the answer. Only FALSE leads to calling CheckForAxToIntrinsicControlArrayEvent with
        /// (ObjectTypeName, Component), whose result goes on to label 5.
        /// </summary>
        public evaluator.Flowable OrAxToIntrinsicEvent(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE)
            {
                return arg;
            }
            evaluator.Flowable axEvent = env.lookupVariable(ParserSymbols.CheckForAxToIntrinsicControlArrayEvent).apply(env.lookupVariable(ParserSymbols.ObjectTypeName).crossCons(env.lookupVariable(ParserSymbols.Component).crossCons((evaluator.Flowable)Compound.nil)), (evaluator.Flowable)null, globals);
            return axEvent.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 5, new object[] { env, globals }));
        }
        
        /// <summary>
        /// End of closure 2, reached through label 5; rejects a symbolic result and otherwise
        /// returns FALSE or the value unchanged.
        /// </summary>
        public evaluator.Flowable AxToIntrinsicEventResult(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        
        // Closure 1: known type modules.
        public evaluator.Flowable BindTypeModuleArg(Compound exp, environments.Environment env, Globals globals)
        {
            // Closure 1 takes exactly one argument, bound to CompTypeModule; an empty list or one
            // with more than one element gives theEmptyStream. The shape is checked with nil tests
            // on the list rather than with Length().
            environments.Frame frame = environments.PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new environments.Binding(ParserSymbols.CompTypeModule, (evaluator.Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Closure 1's body is just the prefix test, so its answer is Globals.TRUE or
        /// Globals.FALSE.
        /// </summary>
        public evaluator.Flowable TypeModuleBody(environments.Environment env, Globals globals)
        {
            return this.IsKnownTypeModule(env, globals);
        }
        
        /// <summary>
        /// Reports Globals.TRUE when CompTypeModule is a string that starts with any of four fixed
        /// character sequences, judged by a result other than theEmptyStream.
        /// </summary>
        public evaluator.Flowable IsKnownTypeModule(environments.Environment env, Globals globals)
        {
            parser.Sexp typeModule = env.lookupVariable(ParserSymbols.CompTypeModule).getHead();
            if ((object)this.MatchKnownTypeModule(typeModule, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Joins the four prefix tests as nested interleaves: the first runs now, label 4 runs the
        /// second and lazily adds label 3 for the third, which in turn lazily adds label 2 for the
        /// fourth.
        /// </summary>
        public evaluator.Flowable MatchKnownTypeModule(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchFirstTypeModuleString(exp, cframe, env, globals).interleave((evaluator.Forzable)new utils.GenericPromise(this, 4, new object[] { exp, cframe, env, globals }));
        }
        
        /// <summary>
        /// Wrappers like this one and the two below give call a single method to reach for each
        /// later prefix test.
        /// </summary>
        public evaluator.Flowable MatchFourthTypeModule(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchFourthTypeModuleString(exp, cframe, env, globals);
        }
        
        public evaluator.Flowable MatchThirdTypeModule(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchThirdTypeModuleString(exp, cframe, env, globals);
        }
        
        public evaluator.Flowable MatchSecondTypeModule(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchSecondTypeModuleString(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Only a StringAtom matches; its characters are compared one by one through toCharList.
        /// </summary>
        public evaluator.Flowable MatchFourthTypeModuleString(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.StringAtom)
            {
                return this.MatchFourthTypeModuleChars(((parser.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Compares the first seven characters with cached character atoms in order; a shorter
        /// string or any differing character fails at that position. Whatever follows the seven
        /// characters, possibly nothing, is kept, so this is a prefix test.
        /// </summary>
        public evaluator.Flowable MatchFourthTypeModuleChars(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116061)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116067)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116659)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116065)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116068)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116062)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116059)) return KStream.theEmptyStream;
            exp = exp.cdr;
            // exp now points just past the matched prefix and is passed for both list parameters
            // of the binder.
            return this.BindFourthTypeModuleRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the remaining characters to ParserSymbols.Rest as a SegmentAtom ending in
        /// Compound.nil and returns the extended frame. Example: a ten-character string with the
        /// matching seven-character prefix leaves its last three characters in Rest.
        /// </summary>
        public evaluator.Flowable BindFourthTypeModuleRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return cframe.addBinding(new environments.Binding(ParserSymbols.Rest, (evaluator.Flowable)new parser.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Only a StringAtom matches; other values fail before any character is compared.
        /// </summary>
        public evaluator.Flowable MatchThirdTypeModuleString(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.StringAtom)
            {
                return this.MatchThirdTypeModuleChars(((parser.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Sixteen-character prefix test, compared position by position; several atoms occur more
        /// than once, so order matters. A string of exactly sixteen matching characters still
        /// passes with an empty Rest.
        /// </summary>
        public evaluator.Flowable MatchThirdTypeModuleChars(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116267)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116062)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116266)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116064)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116068)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116264)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116061)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116061)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116636)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116523)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116266)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116063)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116264)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116063)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116519)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116059)) return KStream.theEmptyStream;
            exp = exp.cdr;
            return this.BindThirdTypeModuleRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the characters after the sixteen-character prefix under ParserSymbols.Rest.
        /// </summary>
        public evaluator.Flowable BindThirdTypeModuleRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return cframe.addBinding(new environments.Binding(ParserSymbols.Rest, (evaluator.Flowable)new parser.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Only a StringAtom matches; other values fail before any character is compared.
        /// </summary>
        public evaluator.Flowable MatchSecondTypeModuleString(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.StringAtom)
            {
                return this.MatchSecondTypeModuleChars(((parser.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Nine-character prefix test whose character sequence is the same as the one in
        /// MatchControlArrayTypeModuleChars, so a type module accepted there also passes this test.
        /// </summary>
        public evaluator.Flowable MatchSecondTypeModuleChars(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116525)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116639)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116238)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116638)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116637)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116060)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116520)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116636)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116059)) return KStream.theEmptyStream;
            exp = exp.cdr;
            return this.BindSecondTypeModuleRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the characters after the nine-character prefix under ParserSymbols.Rest.
        /// </summary>
        public evaluator.Flowable BindSecondTypeModuleRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return cframe.addBinding(new environments.Binding(ParserSymbols.Rest, (evaluator.Flowable)new parser.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Only a StringAtom matches; this is the prefix test interleave tries first.
        /// </summary>
        public evaluator.Flowable MatchFirstTypeModuleString(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.StringAtom)
            {
                return this.MatchFirstTypeModuleChars(((parser.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Three-character prefix test; a string shorter than three characters fails at the first
        /// missing position.
        /// </summary>
        public evaluator.Flowable MatchFirstTypeModuleChars(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116639)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116649)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116059)) return KStream.theEmptyStream;
            exp = exp.cdr;
            return this.BindFirstTypeModuleRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the characters after the three-character prefix under ParserSymbols.Rest.
        /// </summary>
        public evaluator.Flowable BindFirstTypeModuleRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return cframe.addBinding(new environments.Binding(ParserSymbols.Rest, (evaluator.Flowable)new parser.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        // Closure 0: control arrays.
        public evaluator.Flowable BindControlArrayArgs(Compound exp, environments.Environment env, Globals globals)
        {
            // Binds closure 0's two arguments in order to Component and CompTypeModule; any other
            // count yields theEmptyStream.
            environments.Frame frame = environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new environments.Binding(ParserSymbols.Component, (evaluator.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(ParserSymbols.CompTypeModule, (evaluator.Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 0: the answer is the prefix test on CompTypeModule and
        /// (IsActiveXControlArray of Component or IsUserControlControlArray of Component). A failed
        /// prefix test returns FALSE before either array predicate is called; the or is finished
        /// through labels 1 and 0.
        /// </summary>
        public evaluator.Flowable ControlArrayBody(environments.Environment env, Globals globals)
        {
            if ((object)this.IsControlArrayTypeModule(env, globals).getHead() == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            evaluator.Flowable activeXArray = env.lookupVariable(ParserSymbols.IsActiveXControlArray).apply(env.lookupVariable(ParserSymbols.Component).crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals);
            return activeXArray.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 1, new object[] { env, globals }));
        }
        
        /// <summary>
        /// Reads CompTypeModule and answers Globals.TRUE when it matches the nine-character prefix,
        /// Globals.FALSE otherwise.
        /// </summary>
        public evaluator.Flowable IsControlArrayTypeModule(environments.Environment env, Globals globals)
        {
            parser.Sexp typeModule = env.lookupVariable(ParserSymbols.CompTypeModule).getHead();
            if ((object)this.MatchControlArrayTypeModuleString(typeModule, environments.PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Only a StringAtom matches; other values make closure 0 answer FALSE.
        /// </summary>
        public evaluator.Flowable MatchControlArrayTypeModuleString(parser.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp is parser.atoms.StringAtom)
            {
                return this.MatchControlArrayTypeModuleChars(((parser.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Nine-character prefix test compared position by position; characters after the prefix
        /// are allowed and kept.
        /// </summary>
        public evaluator.Flowable MatchControlArrayTypeModuleChars(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116525)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116639)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116238)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116638)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116637)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116060)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116520)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.m116636)) return KStream.theEmptyStream;
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((parser.Sexp)CachedAtoms.z1116059)) return KStream.theEmptyStream;
            exp = exp.cdr;
            return this.BindControlArrayTypeModuleRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the characters after the prefix under ParserSymbols.Rest; the frame only serves to
        /// make the result non-empty for IsControlArrayTypeModule.
        /// </summary>
        public evaluator.Flowable BindControlArrayTypeModuleRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return cframe.addBinding(new environments.Binding(ParserSymbols.Rest, (evaluator.Flowable)new parser.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Or step of closure 0, reached through label 1: a symbolic value throws, a non-FALSE one
        /// is returned. Only FALSE leads to IsUserControlControlArray of Component, whose result
        /// goes on to label 0.
        /// </summary>
        public evaluator.Flowable OrUserControlControlArray(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg != (object)Globals.FALSE)
            {
                return arg;
            }
            evaluator.Flowable userControlArray = env.lookupVariable(ParserSymbols.IsUserControlControlArray).apply(env.lookupVariable(ParserSymbols.Component).crossCons((evaluator.Flowable)Compound.nil), (evaluator.Flowable)null, globals);
            return userControlArray.flatmap((evaluator.InternalFunction)new utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
        }
        
        /// <summary>
        /// End of closure 0, reached through label 0; rejects a symbolic result and otherwise
        /// returns FALSE or the value unchanged.
        /// </summary>
        public evaluator.Flowable ControlArrayResult(parser.Sexp arg, environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        
        /// <summary>
        /// Resumes the deferred steps created by flatmap and interleave. Each
        /// GenericInternalFunction or GenericPromise stores this closure, a label and a state
        /// array, and the case here must agree with the creation site on both the label and the
        /// order of state entries. For flatmap continuations arg is the stream element: a condition
        /// value for the Or and Result steps, or a Frame for the matcher steps, hence the Frame
        /// casts. For promise labels 22, 15, 14, 4, 3 and 2 everything is read from state. A label
        /// with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, parser.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 23 carries the key up/down value into the key press alternative; labels 18
                // and 16 below continue the same or.
                case 23:
                    result = this.OrKeyPressSignature(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                // Label 22 is the lazy second key up/down name test, with exp, frame, env and
                // globals taken from state.
                case 22:
                    result = this.MatchSecondKeyName(((parser.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 21:
                    // Labels 21, 20, 19, 17 and 13 to 7 receive the frame from the previous match
                    // as arg and the rest of the list from state[0].
                    result = this.MatchLastIntegerArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 20:
                    result = this.CheckLastIntegerArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 19:
                    result = this.CheckFirstIntegerArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 18:
                    result = this.OrMouseSignature(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 17:
                    result = this.CheckOneIntegerArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 16:
                    result = this.MouseSignatureResult(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 15:
                    // Label 15 builds the next level of the mouse-name alternatives: the second
                    // name now, and the third behind a further promise with label 14.
                    evaluator.Flowable mouseNameMatches = this.MatchSecondMouseName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = mouseNameMatches.interleave(((evaluator.Forzable)(new utils.GenericPromise(this, 14, new object[] {
                                        ((expressions.Sexp)(state[0])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}))));
                    break;
                case 14:
                    result = this.MatchThirdMouseName(((parser.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 13:
                    result = this.MatchShiftArgsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 12:
                    result = this.MatchXArgsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 11:
                    result = this.MatchYArgsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 10:
                    result = this.CheckYArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 9:
                    result = this.CheckXArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 8:
                    result = this.CheckShiftArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    result = this.CheckButtonArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Labels 6 and 5 continue closure 2's or; labels 1 and 0 below do the same for
                // closure 0.
                case 6:
                    result = this.OrAxToIntrinsicEvent(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 5:
                    result = this.AxToIntrinsicEventResult(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 4:
                    // Labels 4 and 3 extend the type-module alternative chain the same way, each
                    // interleaving one prefix test with a promise for the next; label 2 ends the
                    // chain with the fourth test.
                    evaluator.Flowable secondModuleMatches = this.MatchSecondTypeModule(((parser.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = secondModuleMatches.interleave(((evaluator.Forzable)(new utils.GenericPromise(this, 3, new object[] {
                                        ((expressions.Sexp)(state[0])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}))));
                    break;
                case 3:
                    evaluator.Flowable thirdModuleMatches = this.MatchThirdTypeModule(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    result = thirdModuleMatches.interleave(((evaluator.Forzable)(new utils.GenericPromise(this, 2, new object[] {
                                        ((expressions.Sexp)(state[0])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}))));
                    break;
                case 2:
                    result = this.MatchFourthTypeModule(((parser.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 1:
                    result = this.OrUserControlControlArray(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    result = this.ControlArrayResult(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which of the four closure bodies apply runs: 0 control array, 1 type module, 2
        /// mapped event, 3 event signature. It is set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the id and passes env to the ClosureAtom base; only cid and env are kept, and
        /// apply and call take globals as parameters on each use.
        /// </summary>
        public EventRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Entry point when the closure is applied. The binder for closureid matches args into a
        /// frame; on success that frame, taken with getHead(), is adjoined to the captured env and
        /// the body runs in the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (this.closureid)
            {
                case 3:
                    tmp = this.BindEventSignatureArgs(args, this.env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = this.EventSignatureBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()))), globals);
                    }
                    
                    break;
                case 2:
                    tmp = this.BindMappedEventArgs(args, this.env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = this.MappedEventBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()))), globals);
                    }
                    
                    break;
                case 1:
                    tmp = this.BindTypeModuleArg(args, this.env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = this.TypeModuleBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()))), globals);
                    }
                    
                    break;
                case 0:
                    tmp = this.BindControlArrayArgs(args, this.env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = this.ControlArrayBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()))), globals);
                    }
                    
                    break;
            }
            // A binder that returned theEmptyStream means the arguments did not fit, and the
            // outcome then depends on exp: the CallXOperator symbol gets theEmptyStream, any other
            // SymbolAtom is handed back as the result, and anything else raises
            // OutOfTheLanguageException carrying exp.
            if ((tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Compared by reference with ParserSymbols.CallXOperator, so an equal but distinct
                // symbol object falls to the SymbolAtom branch instead.
                if (((object)exp == (object)ParserSymbols.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is parser.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Makes a closure with the same id bound to a different environment, passing null for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override parser.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new EventRulesClosure(this.closureid, env, null);
        }
    }
}
