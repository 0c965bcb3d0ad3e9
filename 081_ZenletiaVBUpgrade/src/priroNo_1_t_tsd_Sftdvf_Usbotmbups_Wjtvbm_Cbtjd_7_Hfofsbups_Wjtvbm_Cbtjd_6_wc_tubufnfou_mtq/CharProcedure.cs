/*
 * Implements a closure whose apply matches its argument list against one of four fixed patterns,
 * chosen by closureid, and returns a value bound during the match. Ids 0, 1 and 2 expect an exit
 * keyword followed by a segment. The segment's first item must pass the EpairSymbol functor check
 * and hold a loop keyword and a value; the value is bound to NumberSymbol and the remaining items
 * to RestSymbol. The matching Evaluate method then reads NumberSymbol back from this.env adjoined
 * with that frame. Id 3 binds a single argument to CodeSymbol and returns it. Matches travel as
 * Flowable streams of frames, with KStream.theEmptyStream meaning no match, and flatmap
 * continuations return through call under integer labels that must stay in step with the
 * GenericInternalFunction labels created here.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    using 	Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using 	Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using 	Zenletia.Kablok.Runtime.evaluator.environments;
    using 	Zenletia.Kablok.Runtime.evaluator;
    using 	Zenletia.Kablok.Runtime.evaluator.streams;
    using 	Zenletia.Kablok.Runtime.matcher;
    using 	Zenletia.Kablok.Runtime.utils;
    using 	Zenletia.Kablok.Runtime.exceptions;
    using 	Zenletia.Kablok.Runtime.parser;
    using 	Zenletia.Kablok.Runtime.parser.sexpressions;
    
    [System.Serializable]
    public class CharProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the pattern in apply: 0 uses the ExitDo matcher, 1 ExitFor, 2 ExitForEach and 3
        /// Code; any other value leaves apply's result null.
        /// </summary>
        public int closureid ;

        /// <summary>
        /// Only env is passed to the base ClosureAtom constructor; globals is not stored, so every
        /// apply and call receives globals from its caller instead.
        /// </summary>
        public CharProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame, so the returned frame holds only the binding added
            // below.
            Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument is accepted: e.g. (a) matches, while () and (a b) give the
            // empty stream.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            // The result of addBinding is reassigned, and the extended frame is returned directly
            // as the match result that apply reads back with getHead.
            localenv = localenv.addBinding(new Binding(SymbolRegistry.CodeSymbol, exp.car));
            return localenv;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the argument bound by MatchCodeArguments; this only finds it when env is
            // this.env adjoined with that match frame, as apply builds it.
            return env.lookupVariable(SymbolRegistry.CodeSymbol);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForEachArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Empty frame that is passed down through the segment and pair matchers, each of which
            // extends it.
            Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The head must be ExitForSymbol, either bare or as the inner expression of a
                // typed expression; any other head makes the whole match fail.
                if (!(exp.car.equalp(SymbolRegistry.ExitForSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.ExitForSymbol)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // After the keyword exactly one element, the segment, must remain: (ExitFor seg)
            // continues, while (ExitFor) and (ExitFor seg extra) fail.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            return MatchExitForEachSegment(exp.car, 
                localenv, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForEachSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a SegmentAtom is accepted; its segmentValue list holds the items, which are
            // matched starting with the first.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchExitForEachSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForEachSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first segment item must match as a pair, and flatmap sends each frame it yields
            // to call with label 4, which binds the remaining items in exp.cdr as the rest. An
            // empty segment gives no match.
            if (exp != Compound.nil)
                return MatchExitForEachPair(exp.car, 
                        cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitForEachRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list is passed as both exp and iseg; the rest segment is built from exp.
            return BindExitForEachRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitForEachRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds RestSymbol to every leftover segment item as one SegmentAtom without matching
            // them further; if nothing is left, Rest is a segment over Compound.nil. The extended
            // frame is the single result.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForEachPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check against EpairSymbol.
            // Otherwise its result is cast to Compound, and the cdr, the part after the functor,
            // is matched as the pair body.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
                return MatchExitForEachPairBody(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForEachPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The body must have exactly two elements, the loop keyword and the value, so both cdr
            // steps below stay within the list.
            if (!(exp.Length() == 2))
                return KStream.theEmptyStream;
            // Uses the same bare-or-typed keyword test as the argument head, here against
            // ForEachSymbol.
            if (!(exp.car.equalp(SymbolRegistry.ForEachSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.ForEachSymbol)))
                return KStream.theEmptyStream;
            exp = exp.cdr;
            // Binds the second body element to NumberSymbol as it stands; e.g. a body of (ForEach
            // 3) adds Number = 3 to the frame.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.NumberSymbol, exp.car));
            exp = exp.cdr;
            // The frame, now holding Number, is the match result, and the continuation in
            // MatchExitForEachSegmentItems adds Rest to it.
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExitForEach(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the value MatchExitForEachPairBody bound to NumberSymbol; env must include
            // that frame through adjoin.
            return env.lookupVariable(SymbolRegistry.NumberSymbol);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Has the same shape as the ExitForEach matcher, with ExitForSymbol required as the
            // head here and ForSymbol required inside the pair.
            Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                if (!(exp.car.equalp(SymbolRegistry.ExitForSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.ExitForSymbol)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Exactly one element must follow the keyword; missing or extra elements give the
            // empty stream.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            return MatchExitForSegment(exp.car, 
                localenv, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any non-segment argument fails the match.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchExitForSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Label 2 routes each pair frame through call to BindExitForRest, with the leftover
            // items, env and globals captured in the state array.
            if (exp != Compound.nil)
                return MatchExitForPair(exp.car, 
                        cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitForRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list is passed as both exp and iseg.
            return BindExitForRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitForRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adds Rest over the unmatched segment tail and returns the extended frame as the only
            // result.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from the functor check means the first segment item is not an
            // EpairSymbol expression, and the match fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
                return MatchExitForPairBody(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitForPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any length other than two fails before car or cdr is read.
            if (!(exp.Length() == 2))
                return KStream.theEmptyStream;
            // The pair keyword must be ForSymbol, bare or wrapped in a typed expression.
            if (!(exp.car.equalp(SymbolRegistry.ForSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.ForSymbol)))
                return KStream.theEmptyStream;
            exp = exp.cdr;
            // The value after the keyword becomes the Number binding; e.g. a body of (For 7) gives
            // Number = 7.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.NumberSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExitFor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads Number from env, which apply or call builds by adjoining the match frame to
            // this.env.
            return env.lookupVariable(SymbolRegistry.NumberSymbol);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the ExitDo match with an empty frame; ExitDoSymbol is required as the head
            // and DoSymbol inside the pair.
            Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The keyword may be bare or the inner expression of a typed expression.
                if (!(exp.car.equalp(SymbolRegistry.ExitDoSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.ExitDoSymbol)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Requires exactly one element, the segment, after the keyword.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            return MatchExitDoSegment(exp.car, 
                localenv, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a SegmentAtom continues to item matching.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchExitDoSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDoSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Label 0 routes each pair frame to BindExitDoRest; e.g. segment items [p x y] whose p
            // holds (Do 5) yield one frame with Number = 5 and Rest over (x y).
            if (exp != Compound.nil)
                return MatchExitDoPair(exp.car, 
                        cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitDoRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Delegates with exp passed as both the rest list and iseg.
            return BindExitDoRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitDoRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the frame extended with Rest; an empty tail gives a segment over
            // Compound.nil.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDoPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Fails unless the item passes the EpairSymbol functor check.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
                return MatchExitDoPairBody(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitDoPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The body must be exactly two elements long.
            if (!(exp.Length() == 2))
                return KStream.theEmptyStream;
            // DoSymbol must head the body, bare or typed.
            if (!(exp.car.equalp(SymbolRegistry.DoSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolRegistry.DoSymbol)))
                return KStream.theEmptyStream;
            exp = exp.cdr;
            // Binds the value after DoSymbol to NumberSymbol.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.NumberSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExitDo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the Number bound by MatchExitDoPairBody from the adjoined environment.
            return env.lookupVariable(SymbolRegistry.NumberSymbol);
        }

        /// <summary>
        /// exp is compared by reference with CallXOperatorSymbol. When it is that symbol,
        /// evaluation is mapped over every frame in the match stream; otherwise only the head frame
        /// is evaluated and its value returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmplistn = null;
            switch (this.closureid)
            {
                case 0:
                    tmplistn = this.MatchExitDoArguments(args, this.env, globals);
                    // Matchers signal failure only by returning the theEmptyStream instance, so a
                    // reference comparison is enough.
                    if (tmplistn != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // For any exp other than CallXOperatorSymbol only the first frame is used;
                        // for CallXOperatorSymbol, flatmap with label 1 runs EvaluateExitDo once
                        // per frame.
                        if (exp != SymbolRegistry.CallXOperatorSymbol)
                            result = this.EvaluateExitDo(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmplistn.getHead()), globals);
                        else
                            result = tmplistn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                    }

                    break;
                case 1:
                    tmplistn = this.MatchExitForArguments(args, this.env, globals);
                    if (tmplistn != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Label 3 in call is the per-frame evaluation for ExitFor.
                        if (exp != SymbolRegistry.CallXOperatorSymbol)
                            result = this.EvaluateExitFor(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmplistn.getHead()), globals);
                        else
                            result = tmplistn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                    }

                    break;
                case 2:
                    tmplistn = this.MatchExitForEachArguments(args, this.env, globals);
                    if (tmplistn != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Label 5 in call is the per-frame evaluation for ExitForEach.
                        if (exp != SymbolRegistry.CallXOperatorSymbol)
                            result = this.EvaluateExitForEach(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmplistn.getHead()), globals);
                        else
                            result = tmplistn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    }

                    break;
                case 3:
                    tmplistn = this.MatchCodeArguments(args, this.env, globals);
                    // The Code pattern has no CallXOperatorSymbol branch: the head frame is
                    // evaluated whatever exp is.
                    if (tmplistn != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.EvaluateCode(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmplistn.getHead()), globals);

                    break;
            }

            // Shared failure handling after the switch; for an id outside 0 to 3, tmplistn stays
            // null, this block is skipped and null is returned.
            if (tmplistn == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // A CallXOperatorSymbol caller gets the empty stream on failure.
                if (exp == SymbolRegistry.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // Otherwise a symbol exp is returned as the result itself, and any other exp
                    // raises OutOfTheLanguageException.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        result = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Continuation entry point used by GenericInternalFunction: state is the object array
        /// captured when that function was created, and arg is the stream element it is given. Even
        /// labels bind the rest items and odd labels evaluate.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:

                    // state holds { remaining items, env, globals } from MatchExitDoSegmentItems,
                    // and arg is the frame produced by the pair match.
                    result = this.BindExitDoRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:

                    // Stores the adjoined environment in InternalFunction.addjoinresult and passes
                    // that same value to the evaluation, mirroring apply's direct path.
                    // arg.getHead() is cast to a Frame as in apply.
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    // state[0] is the globals captured in apply's state array.
                    result = this.EvaluateExitDo(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:

                    // Receives the ExitFor segment tail and the pair frame, with env and globals
                    // in state[1] and state[2].
                    result = this.BindExitForRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:

                    // ExitFor per-frame evaluation, reached from the flatmap in apply's case 1.
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.EvaluateExitFor(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:

                    // Receives the ExitForEach segment tail and the pair frame from label 4.
                    result = this.BindExitForEachRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:

                    // ExitForEach per-frame evaluation, reached from the flatmap in apply's case
                    // 2.
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.EvaluateExitForEach(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }

            return result;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Keeps closureid so the copy applies the same pattern against the new env; globals is
            // passed as null because the constructor does not use it.
            return new CharProcedure(this.closureid, env, null);
        }
    }
}
