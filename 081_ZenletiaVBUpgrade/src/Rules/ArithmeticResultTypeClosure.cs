/*
 * Computes the result type of an arithmetic expression from the types of its operands. The same
 * class also acts as three helpers, chosen by closureid: an argument type lookup, an argument
 * complete-name lookup, and a rewrite of a five-part date operation into a call expression. For
 * the result type, apply binds ConsiderEnums and Params, maps the type lookup over Params, then
 * tries an all-Boolean match, an enum match and an all-numeric match in that order, falling back
 * to (&Long). Matchers return KStream.theEmptyStream for no match or a stream of Frames, and a
 * matched frame is adjoined onto env before any action reads its bindings. Multi-frame and
 * deferred steps re-enter the class through call with numeric labels, so each label must agree
 * with the state array built where its GenericInternalFunction or GenericPromise is created.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Rules {
/// <summary>
/// A ClosureAtom whose behaviour is picked by closureid. The inherited env supplies SymbolTable and
/// the operator closures (MapSegment, IsEqual, ForceType and others), and it is extended with
/// adjoin for each matched frame.
/// </summary>
[System.Serializable]
public class ArithmeticResultTypeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    
    /// <summary>
    /// Matches exactly five arguments, binding them in order to Op, AType, A, BType and B in a new
    /// frame. Any other count yields the empty stream, which apply treats as no match. Example:
    /// (Plus t1 x t2 y) binds Op=Plus, A=x and B=y.
    /// </summary>
    public Flowable MatchDateOperationArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;
        if ((exp).Length() == 5) {
            newframe = newframe.addBinding(new Binding(CommonSymbols.Op, (Flowable) exp.car));
            // Each step moves exp one cell along, so the next car is the next argument; the length
            // check above guarantees that all five cars exist.
            exp = exp.cdr;
            newframe = newframe.addBinding(new Binding(CommonSymbols.AType, (Flowable) exp.car));
            exp = exp.cdr;
            newframe = newframe.addBinding(new Binding(CommonSymbols.A, (Flowable) exp.car));
            exp = exp.cdr;
            newframe = newframe.addBinding(new Binding(CommonSymbols.BType, (Flowable) exp.car));
            exp = exp.cdr;
            newframe = newframe.addBinding(new Binding(CommonSymbols.B, (Flowable) exp.car));
            exp = exp.cdr;
            return newframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Builds Call(Dot(ForceType(&amp;Date, A), Id(name)), arg) by applying the operator closures
    /// looked up in env. Each argument list is made with crossCons onto Compound.nil, and each
    /// apply receives null as its expression and the same globals.
    /// </summary>
    public Flowable BuildDateOperation(Environment env, Globals globals) {
        // The one-element argument list for Id is built from AtomConstants.z169631 only on the
        // first call and then cached in AtomConstants.m69632, so later calls reuse the same
        // Compound.
        Compound nameArgs = AtomConstants.m69632;
        if ((object) nameArgs == null) {
            nameArgs = new Compound(AtomConstants.z169631, Compound.nil);
            AtomConstants.m69632 = nameArgs;
        }
        // IsEqual compares Op with Plus. When its head is Globals.FALSE, arg is Minus applied to
        // ForceType(&Double, B); otherwise arg is ForceType(&Double, B) itself. Example: Op=Plus,
        // B=y gives ForceType(&Double, y), and any other Op gives Minus(ForceType(&Double, y)).
        return env.lookupVariable(CommonSymbols.Call).apply(env.lookupVariable(CommonSymbols.Dot).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((env.lookupVariable(CommonSymbols.IsEqual).apply((env.lookupVariable(CommonSymbols.Op).crossCons((CommonSymbols.Plus.crossCons(Compound.nil)))), null, globals)).getHead()==(Globals.FALSE) ? (env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)) : (env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)), null, globals))).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Needs at least one argument: the first becomes ConsiderEnums and the rest become Params. An
    /// empty argument list yields the empty stream. Example: (FALSE e1 e2) binds
    /// ConsiderEnums=FALSE and Params to the segment e1 e2.
    /// </summary>
    public Flowable MatchResultTypeArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;
        if (!(exp==Compound.nil)) {
            newframe = newframe.addBinding(new Binding(CommonSymbols.ConsiderEnums, (Flowable) exp.car));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        return BindParams(exp, exp, newframe, env, globals);
    }
    /// <summary>
    /// Binds Params to a SegmentAtom running from exp to the end of the list, so a call with only
    /// the ConsiderEnums argument gives an empty Params segment.
    /// </summary>
    public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(CommonSymbols.Params, (Flowable) (new SegmentAtom(exp, Compound.nil))));
        return cframe;
    }
    /// <summary>
    /// Called by apply and by call label 21; env must already hold the ConsiderEnums and Params
    /// bindings made by MatchResultTypeArgs.
    /// </summary>
    public Flowable EvaluateResultType(Environment env, Globals globals) {
        return ComputeResultType(env, globals);
    }
    /// <summary>
    /// Maps the closureid 1 closure over Params to get one type per operand, then tries the
    /// Boolean, enum and numeric patterns in that order. The first pattern that yields a frame
    /// decides the result, so operand types fitting two patterns take the earlier one. Example:
    /// types (&amp;Boolean) (&amp;Boolean) give (&amp;Boolean); if no pattern fits, the result is
    /// (&amp;Long).
    /// </summary>
    public Flowable ComputeResultType(Environment env, Globals globals) {
        Sexp head;
        Frame newframearg;
        Flowable matchresult;
        bool isnotempty;
        // The new closure captures the current env, which must hold SymbolTable for GetTypeOfArg.
        // getHead takes the first value MapSegment returns; the Boolean, enum and numeric matchers
        // below all require it to be a SegmentAtom.
        head = ((env.lookupVariable(CommonSymbols.MapSegment).apply((new ArithmeticResultTypeClosure(1,env,globals).crossCons(env.lookupVariable(CommonSymbols.Params).crossCons(Compound.nil))), null, globals)).getHead());
        matchresult = null;
        newframearg = PairFrame.nil;
        // newframearg starts as the empty PairFrame.nil, and each matcher adds only the bindings
        // its pattern needs.
        isnotempty = (matchresult = MatchBooleanSegment(head, newframearg, env, globals)) != KStream.theEmptyStream;
        if (isnotempty) {
            env = env.adjoin((Frame) (matchresult.getHead()));
            return env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil, null, globals);
        }
        else {
            // The enum pattern is followed by label 12, which keeps a frame only when
            // AreUniqueEnums is not FALSE under it. The kept frame binds EnumType to the first
            // operand type, and that type is returned.
            isnotempty = (matchresult = (MatchEnumSegment(head, newframearg, env, globals).flatmap(new GenericInternalFunction(this,12,new object[] {env,globals})))) != KStream.theEmptyStream;
            if (isnotempty) {
                env = env.adjoin((Frame) (matchresult.getHead()));
                return env.lookupVariable(CommonSymbols.EnumType);
            }
            // A numeric match binds NumericTypes to the whole operand-type segment, which
            // ComputeNumericResultType reads after the adjoin below.
            isnotempty = (matchresult = (MatchAllNumericSegment(head, newframearg, env, globals))) != KStream.theEmptyStream;
            if (isnotempty) {
                env = env.adjoin((Frame) (matchresult.getHead()));
                return ComputeNumericResultType(env, globals);
            }
            // No pattern matched: env is adjoined with PairFrame.nil, which adds no bindings, and
            // (&Long) is returned.
            matchresult = PairFrame.nil;
            env = env.adjoin((Frame) (matchresult.getHead()));
            return env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null, globals);
        }
    }
    /// <summary>
    /// Passes every NumericTypes item followed by one extra (&amp;Integer) to HighestNumericType. A
    /// (&amp;Single), (&amp;Double) or (&amp;Currency) answer becomes (&amp;Long); any other answer
    /// is returned unchanged. Example: operand types (&amp;Integer) (&amp;Double) call
    /// HighestNumericType with (&amp;Integer) (&amp;Double) (&amp;Integer), and if that yields
    /// (&amp;Double) the result is (&amp;Long).
    /// </summary>
    public Flowable ComputeNumericResultType(Environment env, Globals globals) {
        Sexp head;
        Frame newframearg;
        Flowable matchresult;
        bool isnotempty;
        // crossAppend places (&Integer) after the NumericTypes items, forming the argument list
        // for HighestNumericType.
        head = ((env.lookupVariable(CommonSymbols.HighestNumericType).apply(env.lookupVariable(CommonSymbols.NumericTypes).crossAppend((env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil, null, globals)).crossCons(Compound.nil)), null, globals)).getHead());
        matchresult = null;
        newframearg = PairFrame.nil;
        isnotempty = (matchresult = MatchFloatingType(head, newframearg, env, globals)) != KStream.theEmptyStream;
        if (isnotempty) {
            env = env.adjoin((Frame) (matchresult.getHead()));
            return env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null, globals);
        }
        // Binds X to the HighestNumericType answer so it can be returned through a variable
        // lookup.
        isnotempty = (matchresult = (BindHighestType(head, PairFrame.nil, env, globals))) != KStream.theEmptyStream;
        if (isnotempty) {
            env = env.adjoin((Frame) (matchresult.getHead()));
            return env.lookupVariable(CommonSymbols.X);
        }
        else {
            throw new OutOfTheLanguageException(AtomConstants.m68898);
        }
    }
    /// <summary>
    /// Adds the X binding with no condition, so a frame is returned for any expr.
    /// </summary>
    public Flowable BindHighestType(Sexp expr, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(CommonSymbols.X, (Flowable) expr));
        return cframe;
    }
    /// <summary>
    /// Matches a bare (&amp;Single), (&amp;Double) or (&amp;Currency) with nothing after the
    /// functor. The &amp;Single result is interleaved with a GenericPromise (label 20), which in
    /// turn interleaves &amp;Double with &amp;Currency (label 19). Every success returns cframe
    /// unchanged.
    /// </summary>
    public Flowable MatchFloatingType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // cframeorg keeps the incoming frame so the deferred alternatives start from the same
        // bindings.
        Frame cframeorg = cframe;
        Flowable matchresult = null;
        matchresult = MatchSingleType(exp, cframe, env, globals);
        return matchresult.interleave(new GenericPromise(this,20,new object[] {exp,cframeorg,env,globals}));
    }
    /// <summary>
    /// Reached through call label 19 as the last floating alternative.
    /// </summary>
    public Flowable MatchCurrencyAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchCurrencyType(exp, cframe, env, globals);
    }
    /// <summary>
    /// Reached through call label 20 before the &amp;Currency alternative.
    /// </summary>
    public Flowable MatchDoubleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchDoubleType(exp, cframe, env, globals);
    }
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression is taken as a compound headed by
    /// AmpCurrency, whose cdr must then be empty. Example: (&amp;Currency) matches, but
    /// (&amp;Currency x) fails in the tail check.
    /// </summary>
    public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpCurrency)))!=null) {
            return MatchCurrencyTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Succeeds only when nothing follows the functor, returning cframe unchanged.
    /// </summary>
    public Flowable MatchCurrencyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same shape as the &amp;Currency check, with AmpDouble as the functor; (&amp;Double x) fails.
    /// </summary>
    public Flowable MatchDoubleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDouble)))!=null) {
            return MatchDoubleTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchDoubleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same shape as the &amp;Currency check, with AmpSingle as the functor; (&amp;Single x) fails.
    /// </summary>
    public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpSingle)))!=null) {
            return MatchSingleTail(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Succeeds when exp is a non-empty SegmentAtom and every item is numeric. An item counts as
    /// numeric if AMHelper.isType reports it as VbNumericType, or if it is an &amp;FunType compound
    /// whose first argument is VbNumericType. A non-segment or an empty segment yields the empty
    /// stream.
    /// </summary>
    public Flowable MatchAllNumericSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchNumericSegmentHead(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchNumericSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil)) {
            // The first item is checked on its own. Label 18 then resumes with exp.cdr as the
            // remaining items and exp as the start of the NumericTypes segment.
            return (MatchNumericFirstItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,18,new object[] {exp.cdr,exp,env,globals})));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Walks the remaining items while they match, moving the end of the NumericTypes segment with
    /// setEnd after each item. Because cframe holds the same SegmentAtom object, those setEnd calls
    /// change what the returned frame sees. Example: for items a b c, entry has iseg=(a b c) and
    /// exp=(b c), so the segment covers a; after b and c match, the end is nil and the segment
    /// covers a b c.
    /// </summary>
    public Flowable MatchNumericSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        SegmentAtom xxxspecialxxxseg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(CommonSymbols.NumericTypes, (Flowable) xxxspecialxxxseg));
        while (!(exp==Compound.nil)) {
            // newframe carries the frame from the item matches, while the NumericTypes binding
            // lives on cframe, which is the frame the end check returns.
            if (!((matchresult = MatchNumericRestItem(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    // When an item yields more than one frame, the rest of the walk goes to label
                    // 17 once per frame, with exp already past that item.
                    return matchresult.flatmap(new GenericInternalFunction(this,17,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                // An item failed while exp is still non-empty, so the end check returns the empty
                // stream and the whole segment fails.
                return MatchNumericSegmentEnd(exp, cframe, env, globals);
            }
            // Extends the bound segment to include the item just matched.
            xxxspecialxxxseg.setEnd(exp);
        }
        return MatchNumericSegmentEnd(exp, cframe, env, globals);
    }
    public Flowable MatchNumericRestItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchNumericItemForRest(exp, cframe, env, globals);
    }
    public Flowable MatchNumericFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchNumericItemForFirst(exp, cframe, env, globals);
    }
    /// <summary>
    /// Succeeds only when every item has been consumed.
    /// </summary>
    public Flowable MatchNumericSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Interleaves the plain VbNumericType check with the &amp;FunType check, which is deferred
    /// through call label 16.
    /// </summary>
    public Flowable MatchNumericItemForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame cframeorg = cframe;
        Flowable matchresult = null;
        matchresult = MatchVbNumericForRest(exp, cframe, env, globals);
        return matchresult.interleave(new GenericPromise(this,16,new object[] {exp,cframeorg,env,globals}));
    }
    public Flowable MatchNumericFunTypeForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeForRest(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns cframe unchanged when AMHelper.isType reports exp as VbNumericType in env; otherwise
    /// returns the empty stream.
    /// </summary>
    public Flowable MatchVbNumericForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(AMHelper.isType(CommonSymbols.VbNumericType, exp, env, globals))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable MatchFunTypeForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)))!=null) {
            return MatchFunTypeArgsForRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first &amp;FunType argument must be VbNumericType, and any further arguments are
    /// accepted by the tail walk. Example: (&amp;FunType t p1 p2) matches whenever t is
    /// VbNumericType, whatever p1 and p2 are, while (&amp;FunType) with no arguments fails.
    /// </summary>
    public Flowable MatchFunTypeArgsForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil) && (AMHelper.isType(CommonSymbols.VbNumericType, exp.car, env, globals))) {
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        return MatchFunTypeTailForRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// MatchAnyForRest accepts every item, so the loop reaches the end of the list and the final
    /// check succeeds with cframe.
    /// </summary>
    public Flowable MatchFunTypeTailForRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        while (!(exp==Compound.nil)) {
            if (!((matchresult = MatchAnyForRest(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    return matchresult.flatmap(new GenericInternalFunction(this,15,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                return MatchFunTypeEndForRest(exp, cframe, env, globals);
            }
        }
        return MatchFunTypeEndForRest(exp, cframe, env, globals);
    }
    public Flowable MatchAnyForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchFunTypeEndForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same two alternatives as MatchNumericItemForRest, used for the first segment item; the
    /// &amp;FunType alternative is deferred through label 14.
    /// </summary>
    public Flowable MatchNumericItemForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame cframeorg = cframe;
        Flowable matchresult = null;
        matchresult = MatchVbNumericForFirst(exp, cframe, env, globals);
        return matchresult.interleave(new GenericPromise(this,14,new object[] {exp,cframeorg,env,globals}));
    }
    public Flowable MatchNumericFunTypeForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeForFirst(exp, cframe, env, globals);
    }
    public Flowable MatchVbNumericForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(AMHelper.isType(CommonSymbols.VbNumericType, exp, env, globals))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable MatchFunTypeForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)))!=null) {
            return MatchFunTypeArgsForFirst(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same rule as MatchFunTypeArgsForRest: the first argument must be VbNumericType and the rest
    /// are unrestricted.
    /// </summary>
    public Flowable MatchFunTypeArgsForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil) && (AMHelper.isType(CommonSymbols.VbNumericType, exp.car, env, globals))) {
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        return MatchFunTypeTailForFirst(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// MatchAnyForFirst accepts each item, so this walk always ends with the end check succeeding.
    /// </summary>
    public Flowable MatchFunTypeTailForFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        while (!(exp==Compound.nil)) {
            if (!((matchresult = MatchAnyForFirst(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    return matchresult.flatmap(new GenericInternalFunction(this,13,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                return MatchFunTypeEndForFirst(exp, cframe, env, globals);
            }
        }
        return MatchFunTypeEndForFirst(exp, cframe, env, globals);
    }
    public Flowable MatchAnyForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchFunTypeEndForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Returns FALSE when ConsiderEnums is FALSE. Otherwise it maps the closureid 2 closure over
    /// TypesSegment, removes duplicates with SegmentUnique, and applies IsEqual to the resulting
    /// count and AtomConstants.z168771. Example: two operand types with the same complete name give
    /// a unique count of 1, which is then compared with that constant.
    /// </summary>
    public Flowable AreUniqueEnums(Environment env, Globals globals) {
        return ((env.lookupVariable(CommonSymbols.ConsiderEnums)).getHead()==(Globals.FALSE) ? Globals.FALSE : env.lookupVariable(CommonSymbols.IsEqual).apply((env.lookupVariable(CommonSymbols.SegmentLength).apply((env.lookupVariable(CommonSymbols.SegmentUnique).apply((env.lookupVariable(CommonSymbols.MapSegment).apply((new ArithmeticResultTypeClosure(2,env,globals).crossCons(env.lookupVariable(CommonSymbols.TypesSegment).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals)).crossCons((AtomConstants.z168771.crossCons(Compound.nil))), null, globals));
    }
    /// <summary>
    /// Delegates to MatchEnumTypes, where the enum check on the first item and the Rest and
    /// TypesSegment bindings happen.
    /// </summary>
    public Flowable MatchEnumSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchEnumTypes(exp, cframe, env, globals);
    }
    /// <summary>
    /// Accepts exactly one argument and binds it to X. Zero arguments, or two or more, give the
    /// empty stream, which apply treats as no match.
    /// </summary>
    public Flowable MatchNameArg(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;
        if ((exp==Compound.nil) || !(exp.cdr==Compound.nil)) {
            return KStream.theEmptyStream;
        }
        else {
            newframe = newframe.addBinding(new Binding(CommonSymbols.X, (Flowable) exp.car));
            return newframe;
        }
    }
    /// <summary>
    /// Calls GetCompleteName on the SymbolTable held in env, passing X as the single argument.
    /// </summary>
    public Flowable GetCompleteNameOfArg(Environment env, Globals globals) {
        return MUtils.the_sexecuting(CommonSymbols.GetCompleteName,env.lookupVariable(CommonSymbols.SymbolTable)).apply((env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Chains the enum head match with label 10, which binds TypesSegment to the whole segment exp.
    /// The final frame therefore binds EnumType, Rest and TypesSegment.
    /// </summary>
    public Flowable MatchEnumTypes(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        matchresult = MatchEnumSegmentValue(exp, cframe, env, globals);
        return matchresult.flatmap(new GenericInternalFunction(this,10,new object[] {exp,env,globals}));
    }
    public Flowable BindTypesSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(CommonSymbols.TypesSegment, (Flowable) exp));
        return cframe;
    }
    /// <summary>
    /// Only a SegmentAtom is matched; its segmentValue list is passed on item by item.
    /// </summary>
    public Flowable MatchEnumSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchEnumHead(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds EnumType to the first item and keeps the frame only if IsEnum accepts that item. Label
    /// 9 then binds Rest to the remaining items without checking them. An empty list yields the
    /// empty stream.
    /// </summary>
    public Flowable MatchEnumHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil)) {
            return (FilterEnumMatch((BindEnumType(exp.car, cframe, env, globals)), env, globals).flatmap(new GenericInternalFunction(this,9,new object[] {exp.cdr,env,globals})));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchEnumRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Rest to the segment from exp to the end of the list.
    /// </summary>
    public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return cframe = (cframe.addBinding(new Binding(CommonSymbols.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil)))));
    }
    /// <summary>
    /// Evaluates IsEnumType under env adjoined with the candidate frame, and keeps the frame when
    /// the result is not FALSE. A multi-valued result is filtered value by value through label 8,
    /// so each non-FALSE value passes the frame on once. An empty result drops the frame.
    /// </summary>
    public Flowable FilterEnumMatch(Flowable matchresult, Environment env, Globals globals) {
        if (matchresult==KStream.theEmptyStream) {
            return KStream.theEmptyStream;
        }
        Flowable matchactionres = null;
        matchactionres = IsEnumType(env.adjoin((Frame) matchresult), globals);
        if (matchactionres==KStream.theEmptyStream) {
            matchactionres = KStream.theEmptyStream;
        }
        else {
            if (!matchactionres.isSingletonStream()) {
                return matchactionres.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
            }
            else {
                // Only Globals.FALSE counts as false; any other single value keeps the frame.
                if (matchactionres != Globals.FALSE) {
                    matchactionres = matchresult;
                }
                else {
                    matchactionres = KStream.theEmptyStream;
                }
            }
        }
        return matchactionres;
    }
    /// <summary>
    /// Applies IsEnum to the EnumType binding, so env must already contain it.
    /// </summary>
    public Flowable IsEnumType(Environment env, Globals globals) {
        return env.lookupVariable(CommonSymbols.IsEnum).apply(env.lookupVariable(CommonSymbols.EnumType).crossCons(Compound.nil), null, globals);
    }
    public Flowable BindEnumType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(CommonSymbols.EnumType, (Flowable) exp));
        return cframe;
    }
    /// <summary>
    /// Succeeds when exp is a non-empty SegmentAtom and each item is either a bare (&amp;Boolean)
    /// or an &amp;FunType compound whose first argument is a bare (&amp;Boolean); no bindings are
    /// added. Example: (&amp;Boolean) (&amp;FunType (&amp;Boolean) p) matches, but (&amp;Boolean)
    /// (&amp;Boolean x) does not, because the tail after &amp;Boolean must be empty.
    /// </summary>
    public Flowable MatchBooleanSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchBooleanSegmentHead(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchBooleanSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil)) {
            // Label 7 resumes with the remaining items once the first item has matched.
            return (MatchBooleanFirstItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,7,new object[] {exp.cdr,exp,env,globals})));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same iterative walk as the numeric version but with no segment binding; the first failing
    /// item ends the whole match with the empty stream.
    /// </summary>
    public Flowable MatchBooleanSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        while (!(exp==Compound.nil)) {
            if (!((matchresult = MatchBooleanRestItem(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    return matchresult.flatmap(new GenericInternalFunction(this,6,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                return MatchBooleanSegmentEnd(exp, cframe, env, globals);
            }
        }
        return MatchBooleanSegmentEnd(exp, cframe, env, globals);
    }
    public Flowable MatchBooleanRestItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchBooleanItemForRest(exp, cframe, env, globals);
    }
    public Flowable MatchBooleanFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchBooleanItemForFirst(exp, cframe, env, globals);
    }
    public Flowable MatchBooleanSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Interleaves the bare &amp;Boolean check with the &amp;FunType alternative, which is deferred
    /// through call label 5.
    /// </summary>
    public Flowable MatchBooleanItemForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame cframeorg = cframe;
        Flowable matchresult = null;
        matchresult = (MatchBooleanForRest(exp, cframe, env, globals));
        return matchresult.interleave(new GenericPromise(this,5,new object[] {exp,cframeorg,env,globals}));
    }
    public Flowable MatchBooleanFunTypeForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeBooleanForRest(exp, cframe, env, globals);
    }
    public Flowable MatchFunTypeBooleanForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)))!=null) {
            return MatchFunTypeBooleanArgsForRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first &amp;FunType argument must be a bare &amp;Boolean; label 4 then accepts any
    /// remaining arguments. An &amp;FunType with no arguments fails.
    /// </summary>
    public Flowable MatchFunTypeBooleanArgsForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil)) {
            return (MatchBooleanResultForRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,new object[] {exp.cdr,env,globals})));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchFunTypeParamsForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeParamsTailForRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// MatchAnyParamForRest accepts each item, so the walk always reaches the end and succeeds.
    /// </summary>
    public Flowable MatchFunTypeParamsTailForRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        while (!(exp==Compound.nil)) {
            if (!((matchresult = MatchAnyParamForRest(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    return matchresult.flatmap(new GenericInternalFunction(this,3,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                return MatchFunTypeParamsEndForRest(exp, cframe, env, globals);
            }
        }
        return MatchFunTypeParamsEndForRest(exp, cframe, env, globals);
    }
    public Flowable MatchAnyParamForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchFunTypeParamsEndForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Checks the first &amp;FunType argument: only &amp;Boolean with an empty tail passes.
    /// </summary>
    public Flowable MatchBooleanResultForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)))!=null) {
            return MatchBooleanResultEndForRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanResultEndForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Checks the segment item itself: only &amp;Boolean with an empty tail passes.
    /// </summary>
    public Flowable MatchBooleanForRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)))!=null) {
            return MatchBooleanEndForRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanEndForRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// First-item counterpart of MatchBooleanItemForRest, with the &amp;FunType alternative
    /// deferred through label 2.
    /// </summary>
    public Flowable MatchBooleanItemForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame cframeorg = cframe;
        Flowable matchresult = null;
        matchresult = MatchBooleanForFirst(exp, cframe, env, globals);
        return matchresult.interleave(new GenericPromise(this,2,new object[] {exp,cframeorg,env,globals}));
    }
    public Flowable MatchBooleanFunTypeForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeBooleanForFirst(exp, cframe, env, globals);
    }
    public Flowable MatchFunTypeBooleanForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)))!=null) {
            return MatchFunTypeBooleanArgsForFirst(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same rule as the rest-item chain: a bare &amp;Boolean first argument, then any arguments
    /// through label 1.
    /// </summary>
    public Flowable MatchFunTypeBooleanArgsForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp==Compound.nil)) {
            return (MatchBooleanResultForFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[] {exp.cdr,env,globals})));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchFunTypeParamsForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchFunTypeParamsTailForFirst(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Every item is accepted here, so the end check always succeeds.
    /// </summary>
    public Flowable MatchFunTypeParamsTailForFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame newframe = cframe;
        while (!(exp==Compound.nil)) {
            if (!((matchresult = MatchAnyParamForFirst(exp.car, newframe, env, globals)) == KStream.theEmptyStream)) {
                exp = exp.cdr;
                if (matchresult.isSingletonStream()) {
                    newframe = (Frame) matchresult.getHead();
                }
                else {
                    return matchresult.flatmap(new GenericInternalFunction(this,0,new object[] {exp,iseg,env,globals}));
                }
            }
            else {
                return MatchFunTypeParamsEndForFirst(exp, cframe, env, globals);
            }
        }
        return MatchFunTypeParamsEndForFirst(exp, cframe, env, globals);
    }
    public Flowable MatchAnyParamForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable MatchFunTypeParamsEndForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanResultForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)))!=null) {
            return MatchBooleanResultEndForFirst(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanResultEndForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanForFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)))!=null) {
            return MatchBooleanEndForFirst(((Compound) exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBooleanEndForFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same one-argument shape as MatchNameArg; closureid 1 uses it before GetTypeOfArg.
    /// </summary>
    public Flowable MatchTypeArg(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;
        if ((exp==Compound.nil) || !(exp.cdr==Compound.nil)) {
            return KStream.theEmptyStream;
        }
        else {
            newframe = newframe.addBinding(new Binding(CommonSymbols.X, (Flowable) exp.car));
            return newframe;
        }
    }
    /// <summary>
    /// Looks up X's type with GetType on the SymbolTable from env; ComputeResultType maps this over
    /// Params.
    /// </summary>
    public Flowable GetTypeOfArg(Environment env, Globals globals) {
        return MUtils.the_sexecuting(CommonSymbols.GetType,env.lookupVariable(CommonSymbols.SymbolTable)).apply((env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil)),null,globals);
    }
    
    /// <summary>
    /// Resumes work deferred by the GenericInternalFunction and GenericPromise objects made in this
    /// class. For function labels, arg is the next frame or value from a stream and state holds the
    /// captured values. For promise labels (20, 19, 16, 14, 5, 2), arg is not read and state
    /// replays the original arguments. An unknown label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable retval = null;
        switch (label) {
            case 21:
                // Label 21 comes from apply in Callxoperator mode: it adjoins each matched frame
                // onto this closure's own env and evaluates the result type.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval = EvaluateResultType(InternalFunction.addjoinresult, (Globals) state[0]);
            break;

            case 20:
                // Interleaves &Double with a further promise (label 19) for &Currency, completing
                // the three-way floating check.
                retval = MatchDoubleAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 19, new object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]}));
            break;

            case 19:
                retval = MatchCurrencyAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;

            case 18:
                // Labels 18 and 17 both resume the numeric segment walk; state holds the remaining
                // items and the segment start.
                retval = MatchNumericSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 17:
                retval = MatchNumericSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 16:
                retval = MatchNumericFunTypeForRest((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;

            case 15:
                retval = MatchFunTypeTailForRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 14:
                retval = MatchNumericFunTypeForFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;

            case 13:
                retval = MatchFunTypeTailForFirst((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            // Label 12 applies AreUniqueEnums to each enum frame. An empty result drops the frame,
            // a single non-FALSE value keeps it, and a multi-valued result is filtered value by
            // value through label 11.
            case 12:
                Flowable xxxcondresultxxx = null;
                xxxcondresultxxx = AreUniqueEnums(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                if (xxxcondresultxxx==KStream.theEmptyStream) {
                    retval = KStream.theEmptyStream;
                }
                else if (xxxcondresultxxx.isSingletonStream()) {
                    if (xxxcondresultxxx != Globals.FALSE) {
                        retval = arg;
                    }
                    else {
                        retval = KStream.theEmptyStream;
                    }
                }
                else {
                    retval = xxxcondresultxxx.flatmap(new GenericInternalFunction(this, 11, new object[]{arg}));
                }
            break;

            case 11:
                // Labels 11 and 8 return the frame saved in state[0] for every value except
                // Globals.FALSE.
                if (arg != Globals.FALSE) {
                    retval = (Flowable) state[0];
                }
                else {
                    retval = KStream.theEmptyStream;
                }
            break;

            case 10:
                // Binds TypesSegment to the whole operand-type segment saved in state[0].
                retval = BindTypesSegment((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;

            case 9:
                // Binds Rest to the items after the enum head.
                retval = MatchEnumRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;

            case 8:
                if (arg != Globals.FALSE) {
                    retval = (Flowable) state[0];
                }
                else {
                    retval = KStream.theEmptyStream;
                }
            break;

            case 7:
                // Labels 7 and 6 resume the Boolean segment walk from the remaining items.
                retval = MatchBooleanSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 6:
                retval = MatchBooleanSegmentRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 5:
                retval = MatchBooleanFunTypeForRest((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;

            case 4:
                // Labels 4 and 3 handle the &FunType arguments after the first one for rest items;
                // label 3 resumes after a multi-frame step.
                retval = MatchFunTypeParamsForRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;

            case 3:
                retval = MatchFunTypeParamsTailForRest((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

            case 2:
                retval = MatchBooleanFunTypeForFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;

            case 1:
                // Labels 1 and 0 are the first-item counterparts of labels 4 and 3.
                retval = MatchFunTypeParamsForFirst((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;

            case 0:
                retval = MatchFunTypeParamsTailForFirst((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;

        }
    return retval;
    }
/// <summary>
/// Selects what apply runs: 0 result type, 1 type lookup, 2 complete-name lookup, 3 date-operation
/// rewrite.
/// </summary>
public int closureid = 0;
        /// <summary>
        /// env goes to the base ClosureAtom, and the matchers and actions read it as the inherited
        /// env field.
        /// </summary>
        public ArithmeticResultTypeClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid on args; on a match, it runs the action under env
        /// adjoined with the first matched frame. exp works as a mode flag: with
        /// CommonSymbols.Callxoperator, closureid 0 returns one result per matched frame through
        /// label 21, and a failed match returns the empty stream. Otherwise, a failed match returns
        /// exp itself if it is a SymbolAtom and throws OutOfTheLanguageException for anything else.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = null;
            Flowable xxxcondresultxxx = null;
            switch (closureid) {
                case 2 :
                    xxxcondresultxxx = MatchNameArg(args, env, globals);
                    if (xxxcondresultxxx != KStream.theEmptyStream) {
                        retval = GetCompleteNameOfArg(env.adjoin((Frame) xxxcondresultxxx.getHead()), globals);
                    }
                break;

                case 1 :
                    xxxcondresultxxx = MatchTypeArg(args, env, globals);
                    if (xxxcondresultxxx != KStream.theEmptyStream) {
                        retval = GetTypeOfArg(env.adjoin((Frame) xxxcondresultxxx.getHead()), globals);
                    }
                break;

                case 3 :
                    xxxcondresultxxx = MatchDateOperationArgs(args, env, globals);
                    if (xxxcondresultxxx != KStream.theEmptyStream) {
                        retval = BuildDateOperation(env.adjoin((Frame) xxxcondresultxxx.getHead()), globals);
                    }
                break;

                case 0 :
                    xxxcondresultxxx = MatchResultTypeArgs(args, env, globals);
                    if (xxxcondresultxxx != KStream.theEmptyStream) {
                        // The direct path uses only the first matched frame, while the stream path
                        // maps over every frame.
                        if (exp!=CommonSymbols.Callxoperator) {
                            retval = EvaluateResultType(env.adjoin((Frame) xxxcondresultxxx.getHead()), globals);
                        }
                        else {
                            retval = xxxcondresultxxx.flatmap(new GenericInternalFunction(this, 21, new object[]{globals}));
                        }
                    }
                break;
            }
            if (xxxcondresultxxx == KStream.theEmptyStream) {
                if (exp==CommonSymbols.Callxoperator) {
                    retval = KStream.theEmptyStream;
                }
                else {
                    if (exp is SymbolAtom) {
                        retval = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
        return retval;
        }
    /// <summary>
    /// Makes a new closure with the same closureid bound to the given env; globals is passed as
    /// null, and the constructor does not read it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new ArithmeticResultTypeClosure(closureid, env, null);
    }
}
}
