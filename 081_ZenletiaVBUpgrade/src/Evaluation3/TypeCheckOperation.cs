/*
 * Implements four closures, picked by closureid in apply, that each match their argument list
 * against a fixed s-expression shape, bind the matched parts as named variables in a frame, and
 * evaluate a body in the closure's environment extended with that frame. Every matching step
 * returns either KStream.theEmptyStream for no match or a frame (or a stream of frames).
 * Multi-step patterns chain through flatmap or interleave using GenericInternalFunction and
 * GenericPromise objects whose numeric labels are dispatched back into call. Closure 3 builds a
 * funcall or call form from a global hash lookup, closure 2 chooses between call forms and
 * reflection helpers, closure 1 is a true-valued predicate over an AmpDot form, and closure 0
 * yields false for any single argument. When no pattern matches, apply returns the empty stream,
 * the symbol it was given, or throws.
 */
namespace Zenletia.VBUpgrade.Evaluation3
{
    using Zenletia.Kablok.Runtime.matcher;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;




/// <summary>
/// A single class serves all four closures; closureid is fixed per instance, and env, inherited
/// from ClosureAtom, is the environment every body extends with its match frame.
/// </summary>
[System.Serializable()]
public class TypeCheckOperation : ClosureAtom
{
    /// <summary>
    /// Entry match for closure 3: the argument list must hold exactly one element, tested as
    /// non-nil with a nil cdr. Zero arguments, or two or more, give the empty stream, so apply
    /// takes its fallback.
    /// </summary>
    public Flowable EvalHead(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {
            return this.EvalMatch(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the argument against (AmpId name), then continuation 15 adds Function bound to the
    /// whole argument. For an argument (AmpId x), the final frame binds IdName to x and Function to
    /// (AmpId x).
    /// </summary>
    public Flowable EvalMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable temppat = null;
        temppat = this.CheckFunctor(exp, cframe, env, globals);

        // The flatmap runs BindSexp once for each frame CheckFunctor produces, keeping the
        // original argument in the continuation's state.
        return temppat.flatmap(new GenericInternalFunction(this, 15, exp, env, globals));

    }
    /// <summary>
    /// Continuation step for label 15: returns the incoming frame extended with Function, so the
    /// frame itself serves as the one-element result.
    /// </summary>
    public Flowable BindSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Function, exp));

        return cframe;
    }

    /// <summary>
    /// wfeFunctorCheckExpression returns the expression when its functor is AmpId and null
    /// otherwise; on success only the operands (the cdr) are passed on.
    /// </summary>
    public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) != null)
        {
            return this.BindFirstArg(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one operand after the functor and binds it to IdName; (AmpId) with no
    /// operand, or with two operands, fails.
    /// </summary>
    public Flowable BindFirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {

            cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.IdName, exp.car));

            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body entry for closure 3, reached from apply or from continuation 16, with env already
    /// holding IdName and Function.
    /// </summary>
    public Flowable Evaluate(Environment env, Globals globals)
    {

        return this.EvaluateBody(env, globals);

    }
    public Flowable EvaluateBody(Environment env, Globals globals)
    {
        // Applies the Gethash function to the list (IdName value, UserGlobals value); only the
        // head of the returned stream is kept, and that value decides which form is built below.
        Sexp exp_p1x = env.lookupVariable(WellKnownSymbols.Gethash).apply((Compound)(env.lookupVariable(WellKnownSymbols.IdName).crossCons((Compound)env.lookupVariable(WellKnownSymbols.UserGlobals).crossCons(Compound.nil))), null, globals).getHead();
        Flowable effect_check = null;
        Frame frame = PairFrame.nil;
        bool p;
        // First tries the structured shape checked by MatchPattern, whose frame binds Module1,
        // Decl1, Module2, Decl2, S1 and FuncDef; if several frames match, only the head is
        // adjoined next.
        p = !((effect_check = this.MatchPattern(exp_p1x, frame, env, globals)) == KStream.theEmptyStream);
        if (p)
        {
            env = (Environment)env.adjoin((Frame)(effect_check).getHead());
            // With the pattern matched, the result is FuncallKeyword applied to FunctionRefToRes
            // of a target, followed by the ForceArgTypes elements. Only when Asp returns FALSE and
            // TestSegment finds no FuncDef entry for the current module is the target qualified:
            // GetModule on the symbol table gives Function's module, AmpId wraps it, and AmpDot
            // joins it with Function. In every other case the target is Function unchanged.
            // crossAppend splices the ForceArgTypes result, so its elements become separate
            // funcall arguments rather than one nested list.
            return ((((env.lookupVariable(WellKnownSymbols.Asp).apply(Compound.nil, null, globals)).getHead() == Globals.FALSE)) ? (((this.TestSegment(env, globals)).getHead() == Globals.FALSE) ? env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.AmpId).apply(MUtils.the_sexecuting(WellKnownSymbols.GetModule, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals)) : env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals));
        }
        else
        {
            // When the hash value lacks that shape, it is bound to Else instead; the exception
            // below is thrown only if this binding step returns the empty stream.
            p = !((effect_check = this.BindExpr(exp_p1x, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
            if (p)
            {
                env = (Environment)env.adjoin((Frame)(effect_check).getHead());
                // Picks CallKeyword when IsEmptySegment applied to IsStatement returns FALSE, and
                // FuncallKeyword otherwise; both receive FunctionRefToRes of the unqualified
                // Function, followed by the spliced ForceArgTypes elements.
                return ((env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.IsStatement).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(WellKnownSymbols.CallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals)) : (env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals));
            }
            else
            {
                // The exception carries VbNameTable.MatchCaseName as its payload.
                throw new OutOfTheLanguageException(VbNameTable.MatchCaseName);
            }
        }
    }
    /// <summary>
    /// Binds Else to the hash value that failed MatchPattern and returns the frame as a one-element
    /// result.
    /// </summary>
    public Flowable BindExpr(Sexp expr, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Else, expr));

        return cframe;
    }
    /// <summary>
    /// Turns the segment search over FuncDef into a boolean: Globals.TRUE when MatchSegment yields
    /// any frame, Globals.FALSE otherwise. The frames are not kept; only whether one exists
    /// matters.
    /// </summary>
    public Flowable TestSegment(Environment env, Globals globals)
    {
        Sexp exp = env.lookupVariable(WellKnownSymbols.FuncDef).getHead();
        Flowable effect_check = null;
        Frame cframe = PairFrame.nil;
        if (!((effect_check = this.MatchSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {

            return Globals.TRUE;
        }
        else
        {
            effect_check = PairFrame.nil;

            return Globals.FALSE;
        }
    }
    /// <summary>
    /// FuncDef must be a SegmentAtom; its list is scanned from the first element, and that start is
    /// also passed as iseg.
    /// </summary>
    public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp is SegmentAtom)
        {

            return this.MatchSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchSegmentsFrom(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// Scans the list for the first position whose element matches MatchEach. RSymbol is bound to a
    /// SegmentAtom from iseg to the current position, and setEnd moves its end forward, so at a
    /// match RSymbol spans the elements passed over. Example: for (a b c) where only b matches,
    /// RSymbol spans (a), TSymbol is b's first operand, Rest its AmpFunType operands, and SSymbol
    /// is (c).
    /// </summary>
    public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Frame as it was before the RSymbol binding; the resumed scan starts from it, so it adds
        // a fresh RSymbol segment instead of sharing the one mutated here.
        Frame pvframe = cframe;
        Flowable effect_check = null;
        SegmentAtom tv = new SegmentAtom(iseg, exp);

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.RSymbol, tv));



        while (!(((exp) == (Compound.nil))))
        {
            if (!((effect_check = this.MatchEach(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {


                // interleave merges this match with a promise (label 14) that resumes the scan
                // after the matched position, so later matching positions are also produced,
                // lazily.
                return effect_check.interleave(new GenericPromise(this, 14, exp, iseg, pvframe, env, globals));
            }

            exp = exp.cdr;
            // Mutates the segment already stored in cframe, so the binding follows exp without
            // rebuilding the frame.
            tv.setEnd(exp);
        }

        // Reached with exp nil, where MatchEach returns the empty stream, so a scan that finds
        // nothing ends with no frames.
        return this.MatchEach(exp, cframe, env, globals);

    }
    /// <summary>
    /// Matches the element at the current position, then continuation 13 binds SSymbol to the
    /// elements after it; an empty list gives no match.
    /// </summary>
    public Flowable MatchEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.CheckFunctorRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }

    }
    public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchTailSegment(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// SSymbol is bound to a SegmentAtom running from exp to the end of the list, which is empty
    /// when exp is nil.
    /// </summary>
    public Flowable MatchTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)));

        return cframe;
    }
    /// <summary>
    /// The element must be an EPair form; its operands go to MatchRest.
    /// </summary>
    public Flowable CheckFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.EPair)) != null)
        {
            return this.MatchRest(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds TSymbol to the first operand and keeps the frame only if ResolveMatch finds it equal
    /// to CurrentModuleName; continuation 12 then checks the remaining operands with MatchLast.
    /// </summary>
    public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.ResolveMatch(this.BindMatchItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly one operand may follow the first, and it must be an AmpFunType form.
    /// </summary>
    public Flowable MatchLast(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {
            return this.CheckFunctorLast(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckFunctorLast(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
        {
            return this.MatchLastRest(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchLastRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindLastSegment(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// Rest is bound to all operands of the AmpFunType form, as a segment running to the end of
    /// that list.
    /// </summary>
    public Flowable BindLastSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Rest, new SegmentAtom(exp, Compound.nil)));

        return cframe;
    }
    /// <summary>
    /// Guard step, repeated in ResolveCondition, ResolveLambda and ResolveLambdaMatch: it evaluates
    /// a predicate in env extended with the candidate frame and returns the frame when the
    /// predicate is not FALSE. An empty frame stream or an empty predicate result gives the empty
    /// stream. A result that is not a singleton stream is compared as a whole with FALSE. A
    /// singleton is flatmapped through label 11, which tests its element against FALSE and yields
    /// the frame held in state.
    /// </summary>
    public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals)
    {
        Flowable exp = null;
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        exp = null;

        // The cast relies on matchresult being the frame returned by BindMatchItem.
        exp = this.LookupMatchResult((Environment)env.adjoin((Frame)matchresult), globals);

        if (exp == KStream.theEmptyStream)
        {
            exp = KStream.theEmptyStream;
        }
        else
        {


            if (!exp.isSingletonStream())
            {

                if (!(exp == Globals.FALSE))
                {
                    exp = matchresult;
                }
                else
                {
                    exp = KStream.theEmptyStream;
                }
            }
            else
            {


                exp = exp.flatmap(new GenericInternalFunction(this, 11, matchresult, env, globals));

            }
        }

        return exp;

    }
    /// <summary>
    /// Predicate: IsEqual applied to the TSymbol binding and CurrentModuleName.
    /// </summary>
    public Flowable LookupMatchResult(Environment env, Globals globals)
    {

        return env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.TSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentModuleName).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binds TSymbol to the EPair's first operand, for LookupMatchResult to read.
    /// </summary>
    public Flowable BindMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.TSymbol, exp));

        return cframe;

    }
    /// <summary>
    /// Checks the shape of the Gethash result, then continuation 10 adds FuncDef bound to the whole
    /// value so TestSegment can search it later. Expected shape: a segment whose first two elements
    /// are (EPair m (AmpFunType d...)) forms, followed by any further elements. For example,
    /// elements (EPair A (AmpFunType x)) (EPair B (AmpFunType y)) z bind Module1=A, Decl1=(x),
    /// Module2=B, Decl2=(y) and S1=(z).
    /// </summary>
    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable effect_check = null;
        effect_check = this.MatchPatternAtom(exp, cframe, env, globals);


        return effect_check.flatmap(new GenericInternalFunction(this, 10, exp, env, globals));

    }
    public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.FuncDef, exp));

        return cframe;

    }
    /// <summary>
    /// Values that are not SegmentAtoms, plain lists included, do not match.
    /// </summary>
    public Flowable MatchPatternAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp is SegmentAtom)
        {


            return this.MatchPatternList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first element goes through CheckPatternArg; continuation 9 matches the rest with
    /// MatchPatternRest. An empty segment gives no match.
    /// </summary>
    public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.CheckPatternArg(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The second element goes through CheckPatternFunctor; continuation 8 then binds S1 to
    /// everything after it. A one-element segment fails here.
    /// </summary>
    public Flowable MatchPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.CheckPatternFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPatternSegment(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// S1 is an empty segment when the list has exactly two elements.
    /// </summary>
    public Flowable BindPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.S1, new SegmentAtom(exp, Compound.nil)));

        return cframe;
    }
    /// <summary>
    /// The second element must be an EPair form; its operands go to MatchPatternPair.
    /// </summary>
    public Flowable CheckPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.EPair)) != null)
        {
            return this.MatchPatternPair(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds Module2 to the first EPair operand, then requires exactly one more operand, which must
    /// be an AmpFunType form; (EPair m) and (EPair m d e) both fail.
    /// </summary>
    public Flowable MatchPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {

            cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Module2, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }if (!(((exp) == (Compound.nil)) || !((exp.cdr) == (Compound.nil))))
        {
           return this.CheckPatternOperand(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckPatternOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
        {
            return this.MatchPatternOperand(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchPatternOperand(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPatternOperand(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// Decl2 is bound to the AmpFunType operands as a segment running to the end of that list.
    /// </summary>
    public Flowable BindPatternOperand(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Decl2, new SegmentAtom(exp, Compound.nil)));

        return cframe;
    }
    /// <summary>
    /// Same checks as CheckPatternFunctor, applied to the first element; its operands bind Module1
    /// and Decl1.
    /// </summary>
    public Flowable CheckPatternArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.EPair)) != null)
        {
            return this.MatchPatternArg(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds Module1, then requires exactly one trailing AmpFunType operand, as MatchPatternPair
    /// does for Module2.
    /// </summary>
    public Flowable MatchPatternArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {

            cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Module1, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }if (!(((exp) == (Compound.nil)) || !((exp.cdr) == (Compound.nil))))
        {
           return this.CheckPatternLast(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckPatternLast(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
        {
            return this.MatchPatternLast(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchPatternLast(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPatternLast(exp, exp, cframe, env, globals);

    }
    /// <summary>
    /// Decl1 is bound to the AmpFunType operands as a segment running to the end of that list.
    /// </summary>
    public Flowable BindPatternLast(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Decl1, new SegmentAtom(exp, Compound.nil)));

        return cframe;
    }
    /// <summary>
    /// Entry match for closure 2: exactly one argument, bound to Function, with no check of its
    /// shape.
    /// </summary>
    public Flowable BindFirstPattern(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (!((((exp == Compound.nil)) || !(exp.cdr == Compound.nil))))
        {

            cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Function, exp.car));

            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 2, choosing one of five forms. If MissingMemberInClass on Function is FALSE,
    /// or else TestCondition matches, the result is CallKeyword (when IsEmptySegment on IsStatement
    /// is FALSE) or FuncallKeyword, over FunctionRefToRes of Function and the spliced ForceArgTypes
    /// elements. Otherwise, when IsControlArrayInForm on Function is FALSE, InvokeFromReflection
    /// gets Function and Exps. Otherwise GetMemberFromReflection gets Function's Item and the
    /// (IdSymbol IdName) chain run on Function; with the SwFeatureReflectionHelper feature off, it
    /// is wrapped in ValInArrayKeyword with the ForceArgTypes elements, and with it on, Exps is
    /// passed as a third argument.
    /// </summary>
    public Flowable EvalConditional(Environment env, Globals globals)
    {
        Flowable temppat;
        temppat = env.lookupVariable(WellKnownSymbols.MissingMemberInClass).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil), null, globals);
        // The conditional operator short-circuits: a FALSE from MissingMemberInClass selects this
        // branch without running TestCondition.
        if (((temppat.getHead() == Globals.FALSE)) ? true : !((this.TestCondition(env, globals)).getHead() == Globals.FALSE))
        {
            if (env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.IsStatement).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
                return env.lookupVariable(WellKnownSymbols.CallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil), null, globals).crossCons((Compound)env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
            else
                return env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil), null, globals).crossCons((Compound)env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
        }
        else if (env.lookupVariable(WellKnownSymbols.IsControlArrayInForm).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
            return env.lookupVariable(WellKnownSymbols.InvokeFromReflection).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals);

        else if (MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOn, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManager)).apply((Compound)(env.lookupVariable(WellKnownSymbols.SwFeatureReflectionHelper).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
            return env.lookupVariable(WellKnownSymbols.ValInArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.GetMemberFromReflection).apply(MUtils.the_sexecuting(WellKnownSymbols.Item, env.lookupVariable(WellKnownSymbols.Function)).crossCons(MUtils.theexecuting(new Compound(WellKnownSymbols.IdSymbol, new Compound(WellKnownSymbols.IdName, Compound.nil)), env.lookupVariable(WellKnownSymbols.Function)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply((Compound)(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals);

        else
            return env.lookupVariable(WellKnownSymbols.GetMemberFromReflection).apply(MUtils.the_sexecuting(WellKnownSymbols.Item, env.lookupVariable(WellKnownSymbols.Function)).crossCons(MUtils.theexecuting(new Compound(WellKnownSymbols.IdSymbol, new Compound(WellKnownSymbols.IdName, Compound.nil)), env.lookupVariable(WellKnownSymbols.Function)).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))), null, globals);
    }
    /// <summary>
    /// Boolean wrapper like TestSegment, over CurrentStatement: TRUE when it has the form (op lhs
    /// rhs), with op matching AmpAssign or AmpSet and MatchFunctions accepting lhs together with
    /// Self. A three-element statement whose second element fails MatchFunctions gives FALSE, as
    /// does a two- or four-element one.
    /// </summary>
    public Flowable TestCondition(Environment env, Globals globals)
    {
        Sexp exp = env.lookupVariable(WellKnownSymbols.CurrentStatement).getHead();
        Flowable effect_check = null;
        Frame cframe = PairFrame.nil;
        if (!((effect_check = this.MatchCondition(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {

            return Globals.TRUE;
        }
        else
        {
            effect_check = PairFrame.nil;

            return Globals.FALSE;
        }
    }
    /// <summary>
    /// wfeCheckExpression returns null for a value that is not walked as a list; a non-null result
    /// is cast to Compound and walked element by element.
    /// </summary>
    public Flowable MatchCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
        {


            return this.MatchConditionList((Compound)exp, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first element is the operator, matched by MatchQuoted; continuation 7 handles the left
    /// side.
    /// </summary>
    public Flowable MatchConditionList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.MatchQuoted(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds LeftSide to the second element, filters the frame with ResolveCondition, then
    /// continuation 6 requires exactly one element after it.
    /// </summary>
    public Flowable MatchConditionRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.ResolveCondition(this.BindCondition(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts exactly one remaining element, the right side, without binding it; none, or more
    /// than one, fails.
    /// </summary>
    public Flowable BindConditionEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same guard as ResolveMatch, using LookupCondition and continuation label 5.
    /// </summary>
    public Flowable ResolveCondition(Flowable matchresult, Environment env, Globals globals)
    {
        Flowable exp = null;
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        exp = null;

        exp = this.LookupCondition((Environment)env.adjoin((Frame)matchresult), globals);

        if (exp == KStream.theEmptyStream)
        {
            exp = KStream.theEmptyStream;
        }
        else
        {


            if (!exp.isSingletonStream())
            {

                if (!(exp == Globals.FALSE))
                {
                    exp = matchresult;
                }
                else
                {
                    exp = KStream.theEmptyStream;
                }
            }
            else
            {


                exp = exp.flatmap(new GenericInternalFunction(this, 5, matchresult, env, globals));

            }
        }

        return exp;

    }
    /// <summary>
    /// Predicate: MatchFunctions applied to the LeftSide binding and Self.
    /// </summary>
    public Flowable LookupCondition(Environment env, Globals globals)
    {

        return env.lookupVariable(WellKnownSymbols.MatchFunctions).apply(env.lookupVariable(WellKnownSymbols.LeftSide).crossCons(env.lookupVariable(WellKnownSymbols.Self).crossCons(Compound.nil)), null, globals);
    }
    public Flowable BindCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.LeftSide, exp));

        return cframe;

    }
    /// <summary>
    /// Offers two alternatives for the operator: CheckQuote's AmpAssign test, and, through promise
    /// label 4 and from the same starting frame, CheckElse's AmpSet test. interleave merges both
    /// streams into one.
    /// </summary>
    public Flowable MatchQuoted(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame pvframe = cframe;
        Flowable effect_check = null;
        effect_check = this.CheckQuote(exp, cframe, env, globals);


        return effect_check.interleave(new GenericPromise(this, 4, exp, pvframe, env, globals));

    }
    /// <summary>
    /// Matches AmpSet either directly or as the inner expression of a typed expression, using
    /// equalp, and returns the unchanged frame on success.
    /// </summary>
    public Flowable CheckElse(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        //equalp
        if (!((exp.equalp(WellKnownSymbols.AmpSet)) || ((exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpSet)))))
        {
            return KStream.theEmptyStream;
        }
        else
            return cframe;


    }
    /// <summary>
    /// Matches AmpAssign the same way CheckElse matches AmpSet: directly, or inside a typed
    /// expression.
    /// </summary>
    public Flowable CheckQuote(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        //equalp
        if (!((exp.equalp(WellKnownSymbols.AmpAssign)) || ((exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpAssign)))))
        {
            return KStream.theEmptyStream;
        }
        else
            return cframe;


    }
    /// <summary>
    /// Entry match for closure 1: exactly one argument of the form (AmpDot item (AmpId id)), where
    /// item's type has the complete name VbNameTable.VbFormName and id is included in
    /// PpinfoControlArrays.
    /// </summary>
    public Flowable EvalLambda(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (!((((exp == Compound.nil)) || !(exp.cdr == Compound.nil))))
        {


            return this.CheckLambdaFunctor(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckLambdaFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        // Only AmpDot forms pass; their operands go to MatchLambdaBody.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot)) != null)
        {
            return this.MatchLambdaBody(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds Item to the first AmpDot operand and keeps the frame only if the type-name test in
    /// ResolveLambdaMatch passes; continuation 2 checks the remaining operand.
    /// </summary>
    public Flowable MatchLambdaBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp) == (Compound.nil)))
        {


            return this.ResolveLambdaMatch(this.BindLambdaBody(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly one operand may follow Item, and it must be an AmpId form.
    /// </summary>
    public Flowable MatchLambdaArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {
            return this.CheckLambdaArg(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckLambdaArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) != null)
        {
            return this.MatchLambdaRest(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The AmpId form must have exactly one operand; it is bound to IdSymbol and filtered by
    /// ResolveLambda.
    /// </summary>
    public Flowable MatchLambdaRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp == Compound.nil)) || !(exp.cdr == Compound.nil)))
        {


            return this.ResolveLambda(this.BindLambdaArg(exp.car, cframe, env, globals), env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same guard as ResolveMatch, using LookupLambda and continuation label 1.
    /// </summary>
    public Flowable ResolveLambda(Flowable matchresult, Environment env, Globals globals)
    {
        Flowable exp = null;
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        exp = null;

        exp = this.LookupLambda((Environment)env.adjoin((Frame)matchresult), globals);

        if (exp == KStream.theEmptyStream)
        {
            exp = KStream.theEmptyStream;
        }
        else
        {


            if (!exp.isSingletonStream())
            {

                if (!(exp == Globals.FALSE))
                {
                    exp = matchresult;
                }
                else
                {
                    exp = KStream.theEmptyStream;
                }
            }
            else
            {


                exp = exp.flatmap(new GenericInternalFunction(this, 1, matchresult, env, globals));

            }
        }

        return exp;

    }
    /// <summary>
    /// Predicate: SegmentIncludes applied to the IdSymbol binding and PpinfoControlArrays.
    /// </summary>
    public Flowable LookupLambda(Environment env, Globals globals)
    {

        return env.lookupVariable(WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.PpinfoControlArrays).crossCons(Compound.nil)), null, globals);
    }
    public Flowable BindLambdaArg(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp));

        return cframe;

    }
    /// <summary>
    /// Same guard as ResolveMatch, using LookupLambdaBody and continuation label 0.
    /// </summary>
    public Flowable ResolveLambdaMatch(Flowable matchresult, Environment env, Globals globals)
    {
        Flowable exp = null;
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        exp = null;

        exp = this.LookupLambdaBody((Environment)env.adjoin((Frame)matchresult), globals);

        if (exp == KStream.theEmptyStream)
        {
            exp = KStream.theEmptyStream;
        }
        else
        {


            if (!exp.isSingletonStream())
            {

                if (!(exp == Globals.FALSE))
                {
                    exp = matchresult;
                }
                else
                {
                    exp = KStream.theEmptyStream;
                }
            }
            else
            {


                exp = exp.flatmap(new GenericInternalFunction(this, 0, matchresult, env, globals));

            }
        }

        return exp;

    }
    /// <summary>
    /// Predicate: gets Item's type through GetType on the SymbolTableName object, takes its name
    /// through GetCompleteNameSafe, and compares that with VbNameTable.VbFormName using IsEqual.
    /// </summary>
    public Flowable LookupLambdaBody(Environment env, Globals globals)
    {

        return env.lookupVariable(WellKnownSymbols.IsEqual).apply(((Sexp)VbNameTable.VbFormName).crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSafe, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }
    public Flowable BindLambdaBody(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

        cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Item, exp));

        return cframe;

    }
    /// <summary>
    /// Body of closure 1: once the shape and both guards pass, the result is Globals.TRUE whatever
    /// the bindings are.
    /// </summary>
    public Flowable ReturnTrue(Environment env, Globals globals)
    {
        return Globals.TRUE;
    }
    /// <summary>
    /// Entry match for closure 0: any single argument, with no bindings.
    /// </summary>
    public Flowable EmptyFrame(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (!((((exp == Compound.nil)) || !(exp.cdr == Compound.nil))))
        {

            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 0: FALSE for any single argument that reached it.
    /// </summary>
    public Flowable ReturnFalse(Environment env, Globals globals)
    {

        return Globals.FALSE;
    }

    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
    /// above. label is the number given at creation, state holds the extra constructor arguments in
    /// order, and arg is the frame or value flowing through the stream. Labels 0, 1, 5 and 11 are
    /// the FALSE filters of the Resolve methods; the others resume the matching chain at the step
    /// named in their case. A label not listed returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable retvalue = null;
        switch (label)
        {

            case 16:
                // Labels 16 and 3 extend the closure's own env with the head of arg and store it
                // in the static InternalFunction.addjoinresult before using it, so every such call
                // overwrites that field.
                InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)arg.getHead());

                return Evaluate(InternalFunction.addjoinresult, (Globals)state[0]);
            case 15:

                return BindSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 14:

                // state[0] is the position where the previous scan matched, so scanning restarts
                // one element later, with the original iseg and the frame saved before RSymbol was
                // bound.
                return MatchSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 13:

                return MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 12:

                return MatchLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 11:
                // Passes the candidate frame held in state[0] through unless the predicate element
                // is FALSE.
                if (!(arg == Globals.FALSE))
                {
                    return (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            case 10:

                return BindPattern((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 9:

                return MatchPatternRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 8:

                return MatchPatternTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 7:

                return MatchConditionRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 6:

                return BindConditionEnd((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 5:
                if (!(arg == Globals.FALSE))
                {
                    return (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            case 4:

                // Second alternative of MatchQuoted: tests the same operator against AmpSet,
                // starting from the frame as it was before CheckQuote.
                return CheckElse((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 3:
                InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)arg.getHead());

                return ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
            case 2:

                return MatchLambdaArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 1:
                if (!(arg == Globals.FALSE))
                {
                    return (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            case 0:
                if (!(arg == Globals.FALSE))
                {
                    return (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
        }

        return retvalue;
    }


    /// <summary>
    /// Selects which of the four closures apply runs; set at construction and carried over by
    /// getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// env goes to the ClosureAtom base, and is the environment that apply and labels 16 and 3
    /// extend with match frames.
    /// </summary>
    public TypeCheckOperation(int cid, Environment env, Globals globals)
        : base(env)
    { this.closureid = cid; }

    /// <summary>
    /// Runs the closure selected by closureid: match args, then evaluate the body in env extended
    /// with a match frame. For closures 3 and 1, when exp is CallXOperator the body runs once per
    /// matching frame through flatmap (labels 16 and 3) and that stream is returned; otherwise only
    /// the head frame is used. Closures 2 and 0 use only the head frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable retvalue = null, temppat = null;
        switch (this.closureid)
        {

            case 3:

                temppat = this.EvalHead(args, env, globals);
                if (!(temppat == KStream.theEmptyStream))
                {
                    if (!(exp == WellKnownSymbols.CallXOperator))
                    {
                        retvalue = Evaluate((Environment)env.adjoin((Frame)temppat.getHead()), globals);
                    }
                    else
                    {
                        // Each frame produced by EvalHead is evaluated lazily through continuation
                        // 16.
                        retvalue = temppat.flatmap(new GenericInternalFunction(this, 16, globals));

                    }
                }
                break;
            case 2:

                temppat = this.BindFirstPattern(args, env, globals);
                if (!(temppat == KStream.theEmptyStream))
                {
                    retvalue = EvalConditional((Environment)env.adjoin((Frame)temppat.getHead()), globals);
                }
                break;
            case 1:

                temppat = this.EvalLambda(args, env, globals);
                if (!(temppat == KStream.theEmptyStream))
                {
                    if (!(exp == WellKnownSymbols.CallXOperator))
                    {
                        retvalue = ReturnTrue((Environment)env.adjoin((Frame)temppat.getHead()), globals);
                    }
                    else
                    {
                        // Each matching frame maps to Globals.TRUE through continuation 3.
                        retvalue = temppat.flatmap(new GenericInternalFunction(this, 3, globals));

                    }
                }
                break;
            case 0:
                temppat = this.EmptyFrame(args, env, globals);
                if (!(temppat == KStream.theEmptyStream))
                {
                    retvalue = ReturnFalse((Environment)env.adjoin((Frame)temppat.getHead()), globals);
                }
                break;
        }if (temppat == KStream.theEmptyStream)
        {
            // Fallback when the pattern did not match: under CallXOperator the empty stream means
            // no result, a symbol exp is returned as it is, and any other exp throws
            // OutOfTheLanguageException carrying exp. For a closureid outside 0 to 3, temppat
            // stays null, so this block is skipped and null is returned.
            if (exp == WellKnownSymbols.CallXOperator)
            {
                retvalue = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                retvalue = exp;}
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }

        return retvalue;
    }

    /// <summary>
    /// The copy keeps closureid and takes the given env; the constructor shown stores no globals,
    /// so null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new TypeCheckOperation(this.closureid, env, null);
    }

}
}
