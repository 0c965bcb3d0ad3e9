/*
 * Rewrites one argument expression into a new call form by pattern matching, with closureid
 * choosing one of four rewrites in apply. apply binds the single argument under Expression, and
 * the matching evaluator (EvaluateGoal, EvaluateOption, EvaluateRule or EvaluateAlternative) reads
 * it back and tries an ordered series of matchers. It adjoins the first frame of the first match
 * that succeeds and builds the replacement from the bound variables. Each matcher returns either a
 * Frame of bindings or KStream.theEmptyStream for no match. Multi-step matches chain through
 * flatmap and interleave with GenericInternalFunction or GenericPromise objects carrying a numeric
 * label and captured state, which call maps back to the next matcher. Fixed one-element argument
 * lists are built lazily and cached in VbFunctionMap's CompoundSlot fields, reached through the
 * type name and shared by every instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Closures12
{[System.Serializable()]
        public class RuleClosure2
        :Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binder for closureid 3. It accepts only an argument list with exactly one element,
        /// binding Expression to that element in a fresh frame built on PairFrame.nil and returning
        /// that frame. apply then adjoins the frame to the closure's environment before calling
        /// EvaluateRule, which reads Expression back as its input. Example: args (x) gives the
        /// frame {Expression → x}, while args () or (x y) give theEmptyStream, and apply then falls
        /// back to its handling of unmatched input. env and globals play no part in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;{
                // The conditional is an OR: it is true when exp is nil or has a second element.
                // Its empty block means "no match", and control reaches the empty-stream return
                // below.
                if (((((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
                {
                }
                else
                {
         // The binding goes into a local frame, not into env. The caller decides which environment
         // the frame is adjoined to.
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
                    return cframe;
                }
            }
    // Reached only when the argument list did not have exactly one element. apply treats this as a
    // failed binding.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry for closureid 3. It forwards to EvaluateRuleBody and expects env to already hold the
    /// Expression binding that BindFirstArgument created.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvaluateRuleBody(env, globals);
    }
    
    /// <summary>
    /// Reads back the single argument stored under Expression and tries one pattern: a
    /// ParamListType functor with exactly two arguments, bound to Str and Len. On a match, the
    /// frame is adjoined to env and ApplyRuleTemplates builds the output form. Without a match the
    /// result is Compound.nil. That value is not theEmptyStream, so apply returns it unchanged and
    /// its own fallback for unmatched input is not triggered.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // getHead takes the first value of the stream bound under Expression, which is the element
        // the binder stored.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp currentOuter = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The assignment inside the condition keeps the match result in aframe for use in the
        // branch body. Any result other than the shared theEmptyStream object counts as a match.
        if (((!object.Equals((object)(aframe = MatchFunctorPattern(currentOuter, fframe, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
        {
            // adjoin yields the extended environment, which replaces env for the rest of the
            // method. Only the first frame of the match result is used, so later alternative
            // matches are never considered.
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
            return ApplyRuleTemplates(env, globals);
        }
        else
        {
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil marks "no rewrite". It goes back through apply as is, because only
            // theEmptyStream from the binder triggers apply's fallback.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }
    
    /// <summary>
    /// Builds the output for the two-argument pattern and needs Str and Len already bound in env.
    /// First it defines StrRes as Str forced to StringType and LenRes as Len forced to LongType.
    /// Each define is run through forceAllSolutions, so the definitions are carried out before any
    /// branch below looks StrRes or LenRes up. One of three output forms is then chosen by testing
    /// two feature switches in order: MidLeftRightSubstringFeature first, then
    /// MidLeftRightHelpersFeature, and otherwise a default direct call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleTemplates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.StrRes, env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.LenRes, env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Len).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals))).forceAllSolutions();
        // A feature counts as on when the head of the IsFeatureOnQuery result is anything other
        // than Globals.FALSE, so a value that is neither TRUE nor FALSE also selects this branch.
        // The query runs as a method on the value bound to SwitchableFeatureManager through
        // MUtils.the_sexecuting, with a one-item argument list holding the feature symbol.
        if ((!object.Equals((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.MidLeftRightSubstringFeature).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead(), (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
        {
            // First output form: GenerateSubstring applied to (TRUE, StrRes,
            // SimplifyArithmeticExpression(MinusKeyword(DotKeyword(StrRes, IdKeyword(LengthName)),
            // LenRes))). f through f9 are the pieces of that nested call. They are looked up here
            // and assembled by the single expression in the return statement.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.GenerateSubstring);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom f2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // StrRes is the string operand defined at the top of this method, after forcing to
            // StringType.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = env.lookupVariable(SymbolCatalog.StrRes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.MinusKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f6 = env.lookupVariable(SymbolCatalog.DotKeyword);
            // This is the same StrRes as f3. It appears twice in the output: once as a direct
            // argument and once as the receiver of the DotKeyword access.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f7 = env.lookupVariable(SymbolCatalog.StrRes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f8 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f9;
            // The one-element list (LengthName) is created on first use and stored in
            // VbFunctionMap.CompoundSlot093. Later calls and every instance reuse the same
            // Compound object. This method only creates or reads the slot.
            if ((object)VbFunctionMap.CompoundSlot093 != null)
            {
                f9 = VbFunctionMap.CompoundSlot093;
            }
            else
            {
                // Built as a Compound whose car is LengthName and whose cdr is Compound.nil, which
                // is the argument list IdKeyword expects.
                f9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.LengthName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot093 = f9;
            }
            // Argument lists are built with crossCons, one item at a time, ending in Compound.nil,
            // so a.crossCons(b.crossCons(nil)) forms the two-item list (a b). Traced from the
            // inside out: IdKeyword(LengthName) is paired with StrRes for DotKeyword, and that
            // result is paired with LenRes for MinusKeyword. The difference goes alone to
            // SimplifyArithmeticExpression, whose result becomes the third argument after TRUE and
            // StrRes.
            return f.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f2).crossCons(f3.crossCons(f4.apply(f5.apply(f6.apply(f7.crossCons(f8.apply(f9, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.LenRes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else if ((!object.Equals((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.MidLeftRightHelpersFeature).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead(), (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
        {
            // Second output form, used when the substring feature is off and
            // MidLeftRightHelpersFeature is on. It calls the FunCall method of the Helpers value,
            // found through MUtils.the_sexecuting, in the same way as the feature query above.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers));
            // The helper name and the method name are passed as string atoms in front of the two
            // converted operands.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f2 = VbFunctionMap.StringsHelperName;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f3 = VbFunctionMap.RightName;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.StrRes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.LenRes);
            // Argument list in order: (StringsHelperName, RightName, StrRes, LenRes).
            return f.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f3).crossCons(f4.crossCons(f5.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else
        {
            // Default output form when both feature queries give FALSE:
            // FuncallKeyword(IdKeyword(RightStringFunc), StrRes, LenRes).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.FuncallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = env.lookupVariable(SymbolCatalog.StrRes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.LenRes);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f5;
            // Same lazy caching as above, this time in CompoundSlot094 with RightStringFunc as its
            // single element.
            if ((object)VbFunctionMap.CompoundSlot094 != null)
            {
                f5 = VbFunctionMap.CompoundSlot094;
            }
            else
            {
                f5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.RightStringFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot094 = f5;
            }
            // The identifier built from the cached list is the called function, and StrRes and
            // LenRes follow as its two arguments.
            return f.apply(f2.apply(f5, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(f3.crossCons(f4.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
    }
    
    /// <summary>
    /// First stage of the two-argument pattern. A null result from wfeFunctorCheckExpression means
    /// the expression failed the functor check against ParamListType. Otherwise the returned
    /// Compound's argument list (its cdr) goes to MatchTwoElementPattern. cframe is the frame to
    /// extend, which is PairFrame.nil when called from EvaluateRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // exp is reassigned to the checked form, so the cast to Compound below applies to what
        // wfeFunctorCheckExpression returned, not to the original input.
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            // cdr skips the functor and leaves only the arguments.
            return MatchTwoElementPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            // Not a ParamListType form, so this pattern does not apply.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Matches only when the argument list has exactly two elements: Str gets the first and Len the
    /// second, added to cframe in that order. Example: args (s 3) gives cframe plus {Str → s, Len →
    /// 3}, while (s) or (s 3 4) give theEmptyStream. The length is checked before any binding, so
    /// no partial frame is ever returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Length() counts the elements of the list, so exactly two arguments are required.
        if ((exp.Length() == 2))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Str, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Len, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            // The trailing cdr steps leave exp at the end of the list. Only cframe is returned.
            return cframe;
        }
        else
        {
            // Any other argument count fails the pattern.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binder for closureid 2, run before EvaluateAlternative. It uses the same single-argument
    /// rule as BindFirstArgument: a one-element args list binds Expression in a fresh frame, and
    /// any other list gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;{
                // This is true for an empty list or a list with two or more elements, and then
                // falls through to the empty-stream return.
                if (((((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
                {
                }
                else
                {
         // The only element of args becomes the value of Expression.
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
                    return cframe;
                }
            }
    // An empty stream here makes apply fall back to its handling of unmatched input.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry for closureid 2. It forwards to EvaluateAlternativeBody with Expression already bound
    /// in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvaluateAlternativeBody(env, globals);
    }
    
    /// <summary>
    /// Rewrites the expression under Expression into a call with no arguments:
    /// CallKeyword(IdKeyword(ResetFunc)). PassFrame accepts any expression by returning the frame
    /// it receives, so the shape of the input is not examined and no part of it reaches the output.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp currentOuter = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // PairFrame.nil is passed straight in. PassFrame returns it unchanged, so the frame
        // adjoined below carries no bindings.
        if (((!object.Equals((object)(aframe = PassFrame(currentOuter, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
        {
            // This adjoin adds an empty frame. The lookups below resolve from the environment the
            // closure already had.
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.CallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f3;
            // The one-element list (ResetFunc) is cached in CompoundSlot095 on first use.
            if ((object)VbFunctionMap.CompoundSlot095 != null)
            {
                f3 = VbFunctionMap.CompoundSlot095;
            }
            else
            {
                f3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ResetFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot095 = f3;
            }
            // The identifier is the only element of CallKeyword's argument list, so the emitted
            // call has no arguments.
            return f.apply(f2.apply(f3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else
        {
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil marks "no rewrite" and is returned to apply as is.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }
    
    /// <summary>
    /// Wildcard matcher: it accepts any expr and returns cframe unchanged, adding no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Binder for closureid 1, run before EvaluateOption. It uses the same rule: exactly one
    /// argument, bound to Expression in a fresh frame, and otherwise theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;{
                if (((((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
                {
                }
                else
                {
         // The sole argument becomes the value that EvaluateOptionBody reads back.
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
                    return cframe;
                }
            }
    // A failed binding makes apply examine its exp argument instead.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry for closureid 1. It forwards to EvaluateOptionBody with Expression already bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvaluateOptionBody(env, globals);
    }
    
    /// <summary>
    /// Tries five patterns in a fixed order and uses the first one that gives a non-empty result.
    /// Every output calls the member or helper named by ReplaceName. The order matters because the
    /// patterns overlap. A three-argument ParamListType whose last two arguments are one-character
    /// strings, or strings of exactly two QuoteChar characters, is caught first and gets
    /// CharConstant operands. Any ParamListType at all is caught last, so moving that general
    /// pattern earlier would hide the specific ones. If nothing matches, the result is
    /// Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp currentOuter = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
        // Every attempt below starts from this same fframe. Each matcher returns its own frame,
        // and only the successful one is adjoined.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // First pattern, via MatchLeadingClause. It accepts ParamListType(P1, c1, c2), or a
        // CallType expression whose second argument is that form, followed by any further
        // arguments. Here c1 and c2 are each a string atom of one character or of two QuoteChar
        // characters. A match binds P1, C1 and C2, and also OneChar1 or OneChar2 for each
        // one-character string.
        if (((!object.Equals((object)(aframe = MatchLeadingClause(currentOuter, fframe, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
        {
            // Only the first frame of the interleaved match stream is adjoined, so if both forms
            // could match, only one of them is used.
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
            // Output: CallKeyword(DotKeyword(ForceType(StringType(), P1), IdKeyword(ReplaceName)),
            // CharConstant(C1), CharConstant(C2)). This is a call of the ReplaceName member on P1
            // converted to StringType, with the two matched string atoms each passed through
            // CharConstant.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.CallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.DotKeyword);
            // StringType is applied to an empty argument list to produce the type operand, and
            // ForceType then takes the two-item list (type, P1).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f5;
            // The list (ReplaceName) is cached in CompoundSlot098. The same slot is checked again
            // in the three- and four-argument branches, so whichever runs first creates it.
            if ((object)VbFunctionMap.CompoundSlot098 != null)
            {
                f5 = VbFunctionMap.CompoundSlot098;
            }
            else
            {
                f5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ReplaceName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot098 = f5;
            }
            // The argument list of CallKeyword is (member access, CharConstant(C1),
            // CharConstant(C2)), with each CharConstant applied to a one-item list.
            return f.apply(f2.apply(f3.crossCons(f4.apply(f5, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.CharConstant).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.CharConstant).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else
        {
            // Second pattern: ParamListType with exactly three arguments of any kind, bound to P1,
            // P2 and P3. It is reached for three-argument forms whose last two arguments are not
            // the character shapes accepted above.
            aframe = MatchThreeSlotsEntry(currentOuter, fframe, env, globals);
            if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                // The first frame of the three-slot match becomes the innermost scope for the
                // lookups of P1 to P3.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                // Output: CallKeyword(DotKeyword(ForceType(StringType(), P1),
                // IdKeyword(ReplaceName)), ForceType(StringType(), P2), ForceType(StringType(),
                // P3)). Unlike the first branch, the two replacement operands are forced to
                // StringType rather than wrapped in CharConstant.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.CallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f5;
                // Shares CompoundSlot098 with the other ReplaceName branches.
                if ((object)VbFunctionMap.CompoundSlot098 != null)
                {
                    f5 = VbFunctionMap.CompoundSlot098;
                }
                else
                {
                    f5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ReplaceName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    VbFunctionMap.CompoundSlot098 = f5;
                }
                // Each operand gets its own StringType() and ForceType call. The list is (member
                // access, forced P2, forced P3).
                return f.apply(f2.apply(f3.crossCons(f4.apply(f5, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P3).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            }
            else
            {
                // Third pattern: ParamListType with four arguments, bound P1 to P4. A fifth
                // argument is allowed only if it is a NegType functor applied to a single value
                // equalp to OneValue. Any other fifth argument, or a sixth, makes the match fail.
                aframe = MatchFourSlotsEntry(currentOuter, fframe, env, globals);
                if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    // Bindings P1 to P4 come from BindFourSlots. The optional fifth argument adds
                    // nothing to the frame.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                    // Output nests two member calls. The inner call invokes SubstringName on P1,
                    // forced to StringType, with CiArith(MinusKeyword(ForceType(IntegerType(),
                    // P4), OneValue)) as its one argument. The outer call invokes ReplaceName on
                    // that result, with P2 and P3 forced to StringType.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.CallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.DotKeyword);
                    // f3 and f4 repeat the CallKeyword and DotKeyword lookups for the inner call.
                    // f and f2 serve the outer one.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = env.lookupVariable(SymbolCatalog.CallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.DotKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f6 = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f7;
                    // The list (SubstringName) is cached in CompoundSlot097 on first use.
                    if ((object)VbFunctionMap.CompoundSlot097 != null)
                    {
                        f7 = VbFunctionMap.CompoundSlot097;
                    }
                    else
                    {
                        f7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.SubstringName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                        VbFunctionMap.CompoundSlot097 = f7;
                    }
                    // f8 is the complete inner call. P4 is forced to IntegerType, MinusKeyword
                    // subtracts OneValue from it, and CiArith wraps the difference. That single
                    // operand forms the argument list of the SubstringName call on the forced P1.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f8 = f3.apply(f4.apply(f5.crossCons(f6.apply(f7, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.CiArith).apply(env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P4).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.OneValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f9 = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f10;
                    // Same CompoundSlot098 check as in the earlier ReplaceName branches.
                    if ((object)VbFunctionMap.CompoundSlot098 != null)
                    {
                        f10 = VbFunctionMap.CompoundSlot098;
                    }
                    else
                    {
                        f10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ReplaceName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                        VbFunctionMap.CompoundSlot098 = f10;
                    }
                    // Outer call: the ReplaceName member on f8, with P2 and P3 forced to
                    // StringType as its two arguments.
                    return f.apply(f2.apply(f8.crossCons(f9.apply(f10, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P3).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                }
                else
                {
                    // Fourth pattern: ParamListType with exactly six arguments, bound P1 to P6 in
                    // order.
                    aframe = MatchSixSlotsEntry(currentOuter, fframe, env, globals);
                    if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        // P1 to P6 now resolve to the six matched arguments.
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                        // Output calls the FunCall method of the Helpers value. Its arguments are
                        // the string atoms StringsHelperName and ReplaceName, then six converted
                        // operands: P1 to P3 forced to StringType, P4 and P5 forced to LongType,
                        // and P6 forced to the type that TypeType produces from
                        // (VbCompareMethodName).
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers));
                        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f2 = VbFunctionMap.StringsHelperName;
                        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f3 = VbFunctionMap.ReplaceName;
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f6 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P3).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        // P4 and P5 use LongType here, whereas the four-argument branch forces P4
                        // to IntegerType.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f7 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P4).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f8 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P5).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f9 = env.lookupVariable(SymbolCatalog.ForceType);
                        // TypeType is applied to the cached (VbCompareMethodName) list, and the
                        // resulting type is what P6 is forced to.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f10 = env.lookupVariable(SymbolCatalog.TypeType);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f11;
                        // The list (VbCompareMethodName) is cached in CompoundSlot096.
                        if ((object)VbFunctionMap.CompoundSlot096 != null)
                        {
                            f11 = VbFunctionMap.CompoundSlot096;
                        }
                        else
                        {
                            f11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbCompareMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                            VbFunctionMap.CompoundSlot096 = f11;
                        }
                        // The eight arguments are chained with crossCons in this order: helper
                        // name, method name, f4 to f8, then the forced P6.
                        return f.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f3).crossCons(f4.crossCons(f5.crossCons(f6.crossCons(f7.crossCons(f8.crossCons(f9.apply(f10.apply(f11, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.P6).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                    }
                    else
                    {
                        // Last pattern: any ParamListType, with all of its arguments bound as one
                        // SegmentAtom under Args. It catches arities the earlier patterns reject,
                        // such as none, one, two, five without the accepted NegType form, or seven
                        // and more.
                        aframe = MatchFunctorSegment(currentOuter, fframe, env, globals);
                        if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                        {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                            // Output: Helpers.FunCall(StringsHelperName, ReplaceName, ...).
                            // ArrowRes applied to (Args) produces the converted arguments.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers));
                            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f2 = VbFunctionMap.StringsHelperName;
                            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f3 = VbFunctionMap.ReplaceName;
                            // crossAppend, rather than crossCons, attaches the ArrowRes result as
                            // the tail after the two names, instead of adding it as a single
                            // nested item.
                            return f.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)f3).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                        }
                        else
                        {
                            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // No pattern matched. Compound.nil goes back through apply unchanged.
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Functor check for the catch-all pattern. Any ParamListType passes, and the whole argument
    /// list goes on without an arity check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            // The argument list after the functor is handed over whole.
            return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Forwards the argument list to BindSegmentAtom as both exp and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Both positions receive the same list.
        return BindSegmentAtom(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Always succeeds. It binds Args to a SegmentAtom spanning exp up to Compound.nil and returns
    /// the extended frame, which is the value of the assignment expression. Example: arguments (a
    /// b) give {Args → segment over (a b)}, and an empty argument list gives Args bound to a
    /// segment over Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
  return 
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            
    }
    
    /// <summary>
    /// Functor check for the six-argument pattern. A null from wfeFunctorCheckExpression means the
    /// expression is not a ParamListType form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixSlotsEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            // Only the arguments after the functor are counted.
            return BindSixSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly six elements and binds them in order to P1, P2, P3, P4, P5 and P6. Any
    /// other length gives theEmptyStream. The length is checked first, so no partial frame is
    /// returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Length() counts the whole list, so a seventh argument also fails here.
        if ((exp.Length() == 6))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P4, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P5, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P6, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            // exp has been stepped past all six elements, and only the frame is returned.
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Functor check for the four-argument pattern. It passes the argument list to BindFourSlots.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourSlotsEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return BindFourSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds the first four elements to P1 to P4. It fails with theEmptyStream as soon as the list
    /// runs out, so fewer than four arguments never match. Whatever follows the fourth element goes
    /// to MatchRemainder, which accepts either nothing or one trailing NegType(OneValue) form.
    /// Example: (s a b n) matches with an empty remainder, and (s a b) fails at the P4 step.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            // An empty list means no first argument, so the match fails before any binding.
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P4, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        // exp now points just past the fourth element, possibly at Compound.nil.
        return MatchRemainder(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches the tail after P4. An empty tail returns cframe through CheckRemainderEnd. Otherwise
    /// the first item goes to MatchRemainderHead. For each frame that gives, the label-16
    /// continuation requires nothing to follow that item. That stream is interleaved with
    /// CheckRemainderEnd on the whole tail, which is empty here because the tail is not nil. When
    /// the head does not match, the same whole-tail check is returned and also fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe;
        // Reference comparison: only the Compound.nil object itself counts as the end.
        if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)))
        {
            return CheckRemainderEnd(exp, cframe, env, globals);
        }
        else
        {
            // The fifth argument is tested against the NegType(OneValue) shape.
            aframe = MatchRemainderHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
            if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                // Label 16 stores (exp, env, globals). call then runs CheckRemainderEnd on exp.cdr
                // with each produced frame. The direct CheckRemainderEnd result is cast to
                // Forzable because that is the type interleave takes.
                return aframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp, env, globals))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)CheckRemainderEnd(exp, cframe, env, globals)));
            }
            else
            {
                return CheckRemainderEnd(exp, cframe, env, globals);
            }
        }
    }
    
    /// <summary>
    /// Forwards the fifth argument to MatchHeadFunctor.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainderHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchHeadFunctor(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// End-of-list test: it gives cframe only when exp is exactly Compound.nil, and theEmptyStream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRemainderEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Identity comparison, so the check depends on the list ending in the shared nil object.
        if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Accepts only a NegType functor expression, whose argument list CheckHeadSymbol then
    /// inspects.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // NegType, not ParamListType, is the functor required here.
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.NegType)))) != null)
        {
            return CheckHeadSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one argument, equalp to VbFunctionMap.OneValue, and adds no bindings. It
    /// fails for an empty argument list, for two or more arguments, or for any other value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Three failure tests joined as an OR: an empty list, a second element, or a first element
        // that differs from OneValue.
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.OneValue)))))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return cframe;
        }
    }
    
    /// <summary>
    /// Functor check for the three-argument pattern. It passes the argument list to BindThreeSlots.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeSlotsEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return BindThreeSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly three elements, bound to P1, P2 and P3 in order. Any other length gives
    /// theEmptyStream before anything is bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Checking the length first rules out two- and four-argument forms without a partial
        // frame.
        if ((exp.Length() == 3))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Combines the two forms of the first EvaluateOption pattern. The bare ParamListType form,
    /// MatchPredicateClause, is tried at once. The CallType-wrapped form is stored as a
    /// GenericPromise with label 15, holding exp and dframe. dframe is the incoming frame before
    /// any binding, so the second form starts from the same frame as the first.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe = null;
        {
            // pframe holds the frames from the bare ParamListType form, which may be
            // theEmptyStream.
            pframe = MatchPredicateClause(exp, cframe, env, globals);
            // interleave merges the two result streams. call(15, ...) produces the second one by
            // running MatchClauseSequence on the stored state.
            return pframe.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, exp, dframe, env, globals)));
        }
    }
    
    /// <summary>
    /// Forwards to MatchClauseSequenceBody. It is reached through label 15 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchClauseSequenceBody(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts a CallType functor expression and matches its argument list with MatchTailClauses.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // CallType is checked here, where the other entry points check ParamListType.
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)))) != null)
        {
            return MatchTailClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Skips the first argument without examining it, then requires a second one and matches it
    /// with MatchHeadElement. Each resulting frame goes through label 14 to MatchSegmentPattern
    /// with the arguments after the second. Example: CallType(a, ParamListType(s, c1, c2), b, c)
    /// matches the second argument and then accepts (b c). An empty list or a one-element list
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // The first argument is dropped, and no binding is made for it.
            exp = exp.cdr;
        }
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // Label 14 captures exp.cdr, the arguments after the ParamListType element, for
            // MatchSegmentPattern.
            return MatchHeadElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals)));
        }
    }
    
    /// <summary>
    /// Starts the segment walk over the trailing arguments, with exp serving as both the remaining
    /// list and the segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSegmentLoop(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Walks the remaining items, passing each to SkipElement with the current frame. A
    /// single-frame result (isSingletonStream) becomes the frame for the next item. A result with
    /// more than one frame hands the rest of the walk to label 13 for each frame through flatmap.
    /// The walk stops at the first empty result or at the end of the list. CheckEndOfSegment then
    /// succeeds only if every item was consumed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCframe;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame updatedCframe = cframe;
        // newCframe is assigned inside the condition for use in the body. The loop stops without
        // advancing exp when that result is theEmptyStream.
        while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!object.Equals((object)(newCframe = SkipElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), updatedCframe, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
        {
            exp = exp.cdr;
            // One frame can be carried forward in this loop, but several frames need one
            // continuation each.
            if (newCframe.isSingletonStream())
            {
                updatedCframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)newCframe.getHead();
            }
            else
            {
                // Label 13 stores exp, already advanced past the current item, and iseg. call
                // resumes the walk from there with each frame of newCframe.
                return newCframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, iseg, env, globals)));
            }
        }
        // Reached at the end of the list or at the first rejected item. Only a fully consumed list
        // gives a frame.
        return CheckEndOfSegment(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts any element and returns cframe unchanged, so every trailing argument passes the
    /// walk.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// End-of-segment test: it gives cframe when exp is exactly Compound.nil, and theEmptyStream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Checks that the second CallType argument is a ParamListType form and matches its arguments
    /// with MatchElementPair.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return MatchElementPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds P1 to the first argument, then matches the second as a character operand through
    /// MatchCharSequence, which binds C1. Label 12 then sends the remaining arguments to
    /// MatchSingleElement, which requires exactly one more: the C2 operand. So only three arguments
    /// match. A list shorter than two fails at the nil checks, and the third argument is checked
    /// through the continuation.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // P1 is bound to the first argument, whatever its kind.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Label 12 captures exp.cdr, the arguments after the C1 operand.
                return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals)));
            }
        }
    }
    
    /// <summary>
    /// Requires a list of exactly one element and matches it with MatchElementWithCache. An empty
    /// list or a list of two or more fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return MatchElementWithCache(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
        }
    }
    
    /// <summary>
    /// Runs MatchSlotSequence on exp, and for each frame it yields, label 11 binds C2 to that same
    /// exp through BindSegmentSlot. The string atom itself therefore ends up in C2, whichever
    /// character shape matched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementWithCache(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable oframe = null;
        {
            // oframe holds the frames from the shape check, and may be theEmptyStream, in which
            // case flatmap has nothing to extend.
            oframe = MatchSlotSequence(exp, cframe, env, globals);
            // Label 11 captures exp so that the bound value is the original operand.
            return oframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp, env, globals)));
        }
    }
    
    /// <summary>
    /// Binds C2 to exp unconditionally and returns the extended frame. It is called through label
    /// 11 with a frame that already passed the shape check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
        return cframe;
    }
    
    /// <summary>
    /// Offers two shapes for a string operand. MatchStringLiteral, a one-character string, is tried
    /// at once. The label-10 promise runs MatchStringPattern, a string of exactly two QuoteChar
    /// characters. A given string can satisfy at most one of them, since one needs length one and
    /// the other length two.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe = null;
        {
            // eframe holds the result of the one-character check, and may be theEmptyStream.
            eframe = MatchStringLiteral(exp, cframe, env, globals);
            // dframe is the frame before the one-character check, so the two-quote alternative
            // starts without OneChar2.
            return eframe.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, dframe, env, globals)));
        }
    }
    
    /// <summary>
    /// Forwards to MatchStringAtom. It is reached through label 10 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchStringAtom(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its text becomes a character list through toCharList, which
    /// MatchCharPairPrefix checks. Any other atom or compound gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            // The character list lets the two-character rule be checked one element at a time.
            return MatchCharPairPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Succeeds, with cframe unchanged, only for a list of exactly two characters that are both
    /// equalp to QuoteChar. Example: a two-character list whose second character differs from
    /// QuoteChar fails at the second test, and a three-character list fails the length test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharPairPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp.Length() == 2)))
        {
            // The first character must equal QuoteChar.
            if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                // After stepping, the second character must equal QuoteChar as well.
                if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only a string atom qualifies, and its character list goes to BindStringSingle.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return BindStringSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one character and binds OneChar2 to it. An empty list or a list with two or
    /// more characters fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // OneChar2 holds the character itself, while C2 later holds the whole string atom.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OneChar2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
    }
    
    /// <summary>
    /// Character-operand match for the C1 position in the CallType form. MatchCharSequenceBody
    /// yields a frame for either accepted shape, and label 9 then binds C1 to the whole string atom
    /// through BindSymbolSlot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe2 = null;
        {
            cframe2 = MatchCharSequenceBody(exp, cframe, env, globals);
            // Label 9 captures exp so that C1 receives the original operand rather than a
            // character.
            return cframe2.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp, env, globals)));
        }
    }
    
    /// <summary>
    /// Binds C1 to exp unconditionally and returns the extended frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
        return cframe;
    }
    
    /// <summary>
    /// Interleaves the one-character check, MatchCharStringCheck, which binds OneChar1, with the
    /// promised two-QuoteChar check under label 8. hframe keeps the incoming frame for that
    /// promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame hframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable iframe = null;
        {
            // iframe holds the result of the one-character check.
            iframe = MatchCharStringCheck(exp, cframe, env, globals);
            // call(8, ...) later runs MatchCharStringAtom with the stored exp and hframe.
            return iframe.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, exp, hframe, env, globals)));
        }
    }
    
    /// <summary>
    /// Forwards to MatchCharString. It is reached through label 8 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchCharString(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to MatchCharPair, the two-QuoteChar
    /// test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            // toCharList turns the string into the list that MatchCharPair examines.
            return MatchCharPair(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Two-QuoteChar test for the C1 operand. It succeeds, with cframe unchanged, only for exactly
    /// two characters that are both equalp to QuoteChar.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp.Length() == 2)))
        {
            if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to BindCharSlot, the one-character
    /// test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharStringCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return BindCharSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one character and binds OneChar1 to it. An empty list or a longer list
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // The C1 path uses OneChar1, and the C2 path uses OneChar2.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OneChar1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
    }
    
    /// <summary>
    /// Bare ParamListType form of the first EvaluateOption pattern. Its argument list is matched by
    /// MatchPredicateBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return MatchPredicateBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds P1 to the first argument and matches the second with MatchRepeatClause, which binds C1
    /// and, for a one-character string, OneChar1. For each frame, label 7 sends the remaining
    /// arguments to MatchPredicateTail, which needs exactly one more. Example: ParamListType(s, c1,
    /// c2) with one-character strings c1 and c2 gives P1 → s, C1 → c1, C2 → c2, plus OneChar1 and
    /// OneChar2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // P1 takes the first argument with no shape requirement.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Label 7 captures exp.cdr, the arguments left after the C1 operand.
                return MatchRepeatClause(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals)));
            }
        }
    }
    
    /// <summary>
    /// Requires exactly one remaining argument, which becomes the C2 operand through
    /// MatchPredicateItem. Zero or two or more remaining arguments fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return MatchPredicateItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
        }
    }
    
    /// <summary>
    /// C2 position of the bare form. MatchPredicateSequence checks the character shape, and label 6
    /// binds C2 to the operand through BindPredicateSlot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dframe = null;
        {
            dframe = MatchPredicateSequence(exp, cframe, env, globals);
            // Label 6 captures exp, so C2 receives the string atom itself.
            return dframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals)));
        }
    }
    
    /// <summary>
    /// Binds C2 to exp unconditionally and returns the extended frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
        return cframe;
    }
    
    /// <summary>
    /// Interleaves the one-character check, which binds OneChar2, with the label-5 promise for the
    /// two-QuoteChar check. cframe2 keeps the incoming frame for the promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe3 = null;
        {
            cframe3 = MatchPredicateStringAtom(exp, cframe, env, globals);
            // call(5, ...) later runs MatchPredicateString with the stored exp and cframe2.
            return cframe3.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, cframe2, env, globals)));
        }
    }
    
    /// <summary>
    /// Forwards to MatchPredicateStringBody. It is reached through label 5 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchPredicateStringBody(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to MatchPredicatePair.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateStringBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return MatchPredicatePair(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Two-QuoteChar test for the C2 operand of the bare form. It gives cframe unchanged only for
    /// exactly two characters, both equalp to QuoteChar.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicatePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp.Length() == 2)))
        {
            if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to BindPredicateVariable, the
    /// one-character test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return BindPredicateVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one character and binds OneChar2 to it. Any other length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OneChar2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
    }
    
    /// <summary>
    /// C1 position of the bare form. MatchRepeatSequence checks the character shape, and label 4
    /// binds C1 to the operand through BindRepeatSlot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dframe = null;
        {
            dframe = MatchRepeatSequence(exp, cframe, env, globals);
            // Label 4 captures exp, so C1 receives the string atom itself.
            return dframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp, env, globals)));
        }
    }
    
    /// <summary>
    /// Binds C1 to exp unconditionally and returns the extended frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
        return cframe;
    }
    
    /// <summary>
    /// Interleaves the one-character check, which binds OneChar1, with the label-3 promise for the
    /// two-QuoteChar check. cframe2 keeps the incoming frame for the promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe3 = null;
        {
            cframe3 = MatchRepeatStringAtom(exp, cframe, env, globals);
            // call(3, ...) later runs MatchRepeatString with the stored exp and cframe2.
            return cframe3.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, cframe2, env, globals)));
        }
    }
    
    /// <summary>
    /// Forwards to MatchRepeatStringBody. It is reached through label 3 of call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchRepeatStringBody(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to MatchRepeatPair.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatStringBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return MatchRepeatPair(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Two-QuoteChar test for the C1 operand of the bare form. It gives cframe unchanged only for
    /// exactly two characters, both equalp to QuoteChar.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp.Length() == 2)))
        {
            if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                if (((!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.QuoteChar)))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only a string atom qualifies. Its character list goes to BindRepeatVariable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
        {
            return BindRepeatVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one character and binds OneChar1 to it. Any other length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OneChar1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
    }
    
    /// <summary>
    /// Binder for closureid 0, run before EvaluateGoal. It uses the same rule: exactly one
    /// argument, bound to Expression in a fresh frame, and otherwise theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;{
                if (((((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
                {
                }
                else
                {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
                    return cframe;
                }
            }
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry for closureid 0. It forwards to EvaluateGoalBody with Expression already bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvaluateGoalBody(env, globals);
    }
    
    /// <summary>
    /// Rewrites the expression into a call of the identifier built from RateFunc, trying three
    /// patterns in order. The first is six parameters ending in a DefaultValue() placeholder. The
    /// second is a SegmentAtom holding exactly six items. The third is any ParamListType. The first
    /// two emit the same six converted operands and differ only in the last: the placeholder case
    /// substitutes DblValue applied to (PointOneString), and the SegmentAtom case forces Guess to
    /// DoubleType. With no match the result is Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The value bound by BindFirstSymbol is the expression to rewrite.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp currentOuter = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // MatchQuery accepts ParamListType(Nper, Pmt, Pv, Fv, Due, DefaultValue()), or a CallType
        // expression whose second argument is that list, followed by any further arguments. The
        // sixth item must be a DefaultValue functor with no arguments, so Guess is never bound on
        // this path.
        if (((!object.Equals((object)(aframe = MatchQuery(currentOuter, fframe, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
        {
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
            // Output: FuncallKeyword(IdKeyword(RateFunc), ForceType(DoubleType(), Nper),
            // ForceType(DoubleType(), Pmt), ConvertToDoubleOrZero(Pv), ConvertToDoubleOrZero(Fv),
            // ConvertDueToDueDate(Due), DblValue(PointOneString)).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.FuncallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f3;
            // The list (RateFunc) is cached in CompoundSlot100 and shared by all three branches of
            // this method.
            if ((object)VbFunctionMap.CompoundSlot100 != null)
            {
                f3 = VbFunctionMap.CompoundSlot100;
            }
            else
            {
                f3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.RateFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot100 = f3;
            }
            // f4 is the called identifier and becomes the first item of FuncallKeyword's argument
            // list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = f2.apply(f3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            // Nper and Pmt are forced to DoubleType, each with its own DoubleType() call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Nper).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f6 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Pmt).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            // Pv and Fv go through ConvertToDoubleOrZero instead of ForceType. Each converter is
            // looked up in env and applied to a one-item list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f7 = env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Pv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f8 = env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Fv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            // Due is converted by ConvertDueToDueDate.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f9 = env.lookupVariable(SymbolCatalog.ConvertDueToDueDate).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            // The matched sixth item was only the DefaultValue placeholder, so a fixed value is
            // emitted instead: DblValue applied to the cached (PointOneString) list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f10 = env.lookupVariable(SymbolCatalog.DblValue);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f11;
            if ((object)VbFunctionMap.CompoundSlot099 != null)
            {
                f11 = VbFunctionMap.CompoundSlot099;
            }
            else
            {
                // The list (PointOneString) is cached in CompoundSlot099 on first use.
                f11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.PointOneString, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbFunctionMap.CompoundSlot099 = f11;
            }
            // Seven arguments in order: the identifier, then Nper, Pmt, Pv, Fv, Due and the fixed
            // value.
            return f.apply(f4.crossCons(f5.crossCons(f6.crossCons(f7.crossCons(f8.crossCons(f9.crossCons(f10.apply(f11, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else
        {
            // Second pattern: the expression itself must be a SegmentAtom whose segment has
            // exactly six items, bound to Nper, Pmt, Pv, Fv, Due and Guess. It starts from
            // PairFrame.nil, the same empty frame as fframe.
            aframe = MatchSegmentAtom(currentOuter, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                // The frame from MatchSegmentAtom already holds all six names, including Guess.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f3;
                if ((object)VbFunctionMap.CompoundSlot100 != null)
                {
                    f3 = VbFunctionMap.CompoundSlot100;
                }
                else
                {
                    f3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.RateFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    VbFunctionMap.CompoundSlot100 = f3;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = f2.apply(f3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                // Operand conversions match the first branch for Nper, Pmt, Pv, Fv and Due.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f5 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Nper).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f6 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Pmt).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f7 = env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Pv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f8 = env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Fv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f9 = env.lookupVariable(SymbolCatalog.ConvertDueToDueDate).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                // The actual Guess is available here, so it is forced to DoubleType in place of
                // the fixed value used by the first branch.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f10 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.Guess).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                // Seven arguments: the identifier, then the six converted operands in the order
                // they were bound.
                return f.apply(f4.crossCons(f5.crossCons(f6.crossCons(f7.crossCons(f8.crossCons(f9.crossCons(f10.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            }
            else
            {
                // Third pattern: any ParamListType. All its arguments go into Args as one
                // SegmentAtom, whatever their number.
                aframe = MatchConjunction(currentOuter, fframe, env, globals);
                if (((!object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe.getHead()));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolCatalog.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f3;
                    if ((object)VbFunctionMap.CompoundSlot100 != null)
                    {
                        f3 = VbFunctionMap.CompoundSlot100;
                    }
                    else
                    {
                        f3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.RateFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                        VbFunctionMap.CompoundSlot100 = f3;
                    }
                    // Output: FuncallKeyword(IdKeyword(RateFunc), ...). The list that ArrowRes
                    // produces from (Args) is attached after the identifier with crossAppend
                    // rather than nested as one item.
                    return f.apply(f2.apply(f3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                }
                else
                {
                    aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // No pattern matched, so Compound.nil is returned to apply as is.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
    }
    
    /// <summary>
    /// Functor check for the catch-all pattern of EvaluateGoal. Any ParamListType passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return MatchConjunctionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Passes the argument list to BindConjunctionSegment as both exp and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindConjunctionSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Always succeeds. It binds Args to a SegmentAtom spanning exp up to Compound.nil and returns
    /// the extended frame. Example: arguments (a b c) give {Args → segment over (a b c)}.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConjunctionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
  return 
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            
    }
    
    /// <summary>
    /// Accepts only a SegmentAtom, whose segmentValue list is matched by MatchSixSlots. Anything
    /// else, or a segment of another length, gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe;
        // A type test, not a functor check: a ParamListType expression never passes here.
        if (((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)))
        {
            // segmentValue yields the segment's item list, which must have exactly six items.
            aframe = MatchSixSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
            if (((object.Equals((object)aframe, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // On success MatchSixSlots returns its extended Frame, so the cast back to Frame holds
            // on this path.
            cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aframe);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    
    /// <summary>
    /// Requires exactly six elements, bound in order to Nper, Pmt, Pv, Fv, Due and Guess. Any other
    /// length gives theEmptyStream before anything is bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Checking the length first means a five- or seven-item segment never yields a partial
        // frame.
        if (((exp.Length() == 6)))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nper, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Fv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Due, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Guess, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Combines the two forms of the first EvaluateGoal pattern. The bare ParamListType form,
    /// MatchQueryStart, is tried now. The CallType-wrapped form is stored as a label-2
    /// GenericPromise holding exp and the incoming frame dframe.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable fframe = null;
        {
            fframe = MatchQueryStart(exp, cframe, env, globals);
            // call(2, ...) later runs MatchQueryBody, and interleave merges its frames with those
            // of the bare form.
            return fframe.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, dframe, env, globals)));
        }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchQueryCheck(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts a CallType functor expression and matches its argument list with MatchQueryTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)))) != null)
        {
            return MatchQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Skips the first argument of the CallType form, requires a second one, and matches it with
    /// MatchQueryHead. Label 1 then passes each frame, with the arguments after the second, to
    /// MatchQueryList. Example: CallType(a, ParamListType(n, p, v, f, d, DefaultValue()), x)
    /// matches and accepts the trailing x. An empty or one-element argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The first argument is dropped without being bound or inspected.
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Label 1 captures exp.cdr, the arguments after the ParamListType element.
                return MatchQueryHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals)));
            }
        }
    }
    
    /// <summary>
    /// Starts the walk over trailing arguments, with exp as both the remaining list and the segment
    /// start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchQueryLoop(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Walks the trailing arguments as MatchSegmentLoop does, with PassQueryFrame deciding each
    /// item. A single-frame result is carried forward, and a result with more than one frame
    /// resumes through label 0 for each frame. The walk succeeds only when the list is fully
    /// consumed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCframe;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame updatedCframe = cframe;
        // newCframe is assigned inside the condition, and exp is not advanced when the result is
        // theEmptyStream.
        while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!object.Equals((object)(newCframe = PassQueryFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), updatedCframe, env, globals)), (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
        {
            exp = exp.cdr;
            if (newCframe.isSingletonStream())
            {
                updatedCframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)newCframe.getHead();
            }
            else
            {
                // Label 0 stores the advanced exp and iseg, so call can continue the walk for each
                // frame.
                return newCframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals)));
            }
        }
        // Gives a frame only when the walk reached Compound.nil.
        return CheckQueryEnd(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts any trailing argument and returns cframe unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// End-of-list test: it gives cframe when exp is exactly Compound.nil, and theEmptyStream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Checks that the second CallType argument is a ParamListType form and matches its arguments
    /// with MatchQueryFive.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return MatchQueryFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds Nper, Pmt, Pv, Fv and Due from the first five arguments, failing as soon as one is
    /// missing. It then requires exactly one more argument that MatchQueryRest accepts as a
    /// DefaultValue() form. Example: (n p v f d DefaultValue()) matches, (n p v f d g) with g an
    /// ordinary value fails in MatchQueryRest, and (n p v f d) fails at the last nil check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nper, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Fv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Due, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            // The sixth argument must be the last one: an empty list or a seventh element fails.
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The sixth argument is checked for the DefaultValue() shape, and nothing is bound
                // for it.
                return MatchQueryRest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
            }
        }
    }
    
    /// <summary>
    /// Accepts a DefaultValue functor expression and requires its argument list to be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A null result means the sixth argument is not a DefaultValue form.
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultValue)))) != null)
        {
            return CheckQueryRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Gives cframe only when the DefaultValue form has no arguments, that is, when exp is exactly
    /// Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Functor check for the bare ParamListType form of the first EvaluateGoal pattern. It passes
    /// the argument list to MatchQueryFirstFour.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)))) != null)
        {
            return MatchQueryFirstFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds Nper, Pmt, Pv, Fv and Due from the first five arguments, then requires exactly one
    /// more that MatchQueryGuard accepts as DefaultValue(). The rules and failure cases are the
    /// same as in MatchQueryFive, applied to the bare form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFirstFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nper, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pmt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Fv, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Due, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
        }
        {
            // Exactly one argument must remain after Due, otherwise the match fails.
            if (((object.Equals((object)exp, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (!object.Equals((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchQueryGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
            }
        }
    }
    
    /// <summary>
    /// Accepts a DefaultValue functor expression and passes its argument list to CheckGuardEnd.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultValue)))) != null)
        {
            return CheckGuardEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Gives cframe only for a DefaultValue form with no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
    /// above. The label given at creation selects the target. For labels created through flatmap
    /// (16, 14, 13, 12, 11, 9, 7, 6, 4, 1, 0), arg is the frame produced by the previous step, and
    /// state holds the captured expression, then env and globals. For promise labels (15, 10, 8, 5,
    /// 3, 2), the frame comes from state[1], captured when the promise was made. An unknown label
    /// leaves result null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
            // From MatchRemainder: state[0] is the tail starting at the fifth argument, so its cdr
            // must be empty.
            case 16:  {
                result = CheckRemainderEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchLeadingClause: the deferred CallType form of the first EvaluateOption
            // pattern.
            case 15:  {
                result = MatchClauseSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchTailClauses: state[0] holds the arguments after the ParamListType element,
            // all of which the segment walk accepts.
            case 14:  {
                result = MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Resumes MatchSegmentLoop for one frame of a multi-frame result. state[0] is the
            // advanced list, and state[1] is the segment start.
            case 13:  {
                result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchElementPair: state[0] holds the arguments after the C1 operand, which must
            // be exactly one.
            case 12:  {
                result = MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchElementWithCache: binds C2 to the operand in state[0].
            case 11:  {
                result = BindSegmentSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchSlotSequence: deferred two-QuoteChar check for the C2 operand in the
            // CallType form.
            case 10:  {
                result = MatchStringPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchCharSequence: binds C1 to the operand in state[0] in the CallType form.
            case 9:  {
                result = BindSymbolSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchCharSequenceBody: deferred two-QuoteChar check for the C1 operand in the
            // CallType form.
            case 8:  {
                result = MatchCharStringAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchPredicateBody: state[0] holds the arguments after the C1 operand of the
            // bare form.
            case 7:  {
                result = MatchPredicateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchPredicateItem: binds C2 in the bare form.
            case 6:  {
                result = BindPredicateSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchPredicateSequence: deferred two-QuoteChar check for the C2 operand of the
            // bare form.
            case 5:  {
                result = MatchPredicateString(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchRepeatClause: binds C1 in the bare form.
            case 4:  {
                result = BindRepeatSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // From MatchRepeatSequence: deferred two-QuoteChar check for the C1 operand of the
            // bare form.
            case 3:  {
                result = MatchRepeatString(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchQuery: the deferred CallType form of the first EvaluateGoal pattern.
            case 2:  {
                result = MatchQueryBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // From MatchQueryTail: state[0] holds the arguments after the ParamListType element.
            case 1:  {
                result = MatchQueryList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Resumes MatchQueryLoop for one frame. state[0] is the advanced list, and state[1] is
            // the segment start.
            case 0:  {
                result = MatchQueryLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
        }
        // null when the label matched no case.
        return result;
    }
    
    /// <summary>
    /// closureid selects the rewrite apply performs: 0 runs EvaluateGoal, 1 EvaluateOption, 2
    /// EvaluateAlternative and 3 EvaluateRule. The constructor stores it and passes env to
    /// ClosureAtom, whose env field apply later extends. getcopy relies on closureid to rebuild an
    /// equivalent closure over another environment.
    /// </summary>
    public int closureid = 0;            public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds args with the binder for closureid, then runs the matching evaluator in this.env
        /// extended with the binding frame. When binding fails because args is not a one-element
        /// list, the caller-supplied exp decides the result: CallXOperator gives theEmptyStream, a
        /// SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException. exp is
        /// not consulted when binding succeeds.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialResult = null;
            // An id outside 0 to 3 matches no case, leaving partialResult and result null. null
            // does not equal theEmptyStream, so null is returned.
            switch (this.closureid)
            {
                case 3:  {
                    partialResult = BindFirstArgument(args, this.env, ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    if (((!object.Equals((object)partialResult, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        // Only the head frame of the binder's result is adjoined. The evaluator
                        // then finds Expression in the extended environment.
                        result = EvaluateRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialResult.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    break;
                }
                case 2:  {
                    partialResult = BindSingleElement(args, this.env, ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    if (((!object.Equals((object)partialResult, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        result = EvaluateAlternative(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialResult.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    break;
                }
                case 1:  {
                    partialResult = BindSingleSymbol(args, this.env, ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    if (((!object.Equals((object)partialResult, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        result = EvaluateOption(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialResult.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    break;
                }
                case 0:  {
                    partialResult = BindFirstSymbol(args, this.env, ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    if (((!object.Equals((object)partialResult, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                    {
                        result = EvaluateGoal(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialResult.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    break;
                }
            }
            // Fallback taken only when the binder returned theEmptyStream, in which case no
            // evaluator has run.
            if (((object.Equals((object)partialResult, (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                // object.Equals compares exp with the CallXOperator symbol.
                if (((object.Equals((object)exp, (object)SymbolCatalog.CallXOperator))))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is handed back unchanged as the result.
                    if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp, including null, is reported as outside the language.
                        throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                    }
                }
            }
            // On a successful binding this is the evaluator's result, which may be Compound.nil
            // when no pattern matched.
            return result;
        }
        
        /// <summary>
        /// Builds a new closure with the same closureid over the given env. globals is passed as
        /// null, and the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure2(this.closureid, env, null);
        }
    }
}
