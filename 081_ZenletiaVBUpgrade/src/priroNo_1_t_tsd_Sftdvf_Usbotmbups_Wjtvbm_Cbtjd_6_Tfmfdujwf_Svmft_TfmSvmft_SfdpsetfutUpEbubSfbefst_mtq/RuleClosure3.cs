/*
 * Implements four rewrite rules over s-expression trees, chosen by closureid, each of which either
 * produces a rewritten expression or the empty stream. apply splits the three-element argument
 * list into a reference value, a second value and the expression to match, binding them in a
 * Frame. It then walks a chain of functor checks and Match methods, each returning the growing
 * Frame or KStream.theEmptyStream. Where a sub-match can yield several frames, the chain suspends
 * through flatmap or interleave with a GenericInternalFunction or GenericPromise carrying a
 * numeric label and a state array, and call resumes at the method for that label. A successful
 * frame is adjoined to the closure's environment, and the rule's result is read or built from it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Serializable closure; the environment held by the base ClosureAtom is the one that result
    /// lookups and the label 13, 10, 4 and 2 continuations adjoin frames onto.
    /// </summary>
    [Serializable()]
    public class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule apply runs: 3 checks a CallSymbol expression, 2 rewrites a
        /// FuncallSymbol chain, 1 unwraps a RemoveSymbol expression and 0 picks a branch of an
        /// IfSymbol expression. Any other value matches no case, leaving flag and ret null, so
        /// apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; getcopy passes null for it.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Globals globals) : 
                base (env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the rule's argument list and exp decides the mode. When exp is
        /// RuleSymbols.CallXOperatorSymbol, every matching frame is turned into a result and the
        /// results are merged into one stream, and a failed match gives the empty stream. For any
        /// other exp only the first frame is used, and a failed match returns exp itself when it is
        /// a SymbolAtom, else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable flag = null;
            Object[] @params;
            switch (closureid)
            {
                case 3:
                    // Rule 3 matches (CallSymbol x ...) where x has type
                    // DataReaderCallExceptionsSymbol and a later argument equals the reference
                    // value; the result is the input expression unchanged, once per matching
                    // position.
                    flag = ExpandRuleHeader(args, env, globals);
                    // The & operator evaluates both comparisons; this branch is single-result
                    // mode, which adjoins only the head frame of a possibly multi-frame stream.
                    if (flag != KStream.theEmptyStream & exp != RuleSymbols.CallXOperatorSymbol)
                    {
                        ret = LookupRuleInput(env.adjoin(((Frame)(flag.getHead()))), globals);
                    }
                    else if (flag != KStream.theEmptyStream)
                    {
                        // Multi-result mode: label 13 in call adjoins each frame and looks up the
                        // accepted expression, so the output stream has one element per frame that
                        // flag yields.
                        Flowable application = flag;
                        RuleClosure3 continuation = this;
                        int label = 13;
                        @params = new object[1];
                        @params[0] = globals;
                        ret = application.flatmap(new GenericInternalFunction(continuation, label, @params));
                    }
                    break;
                case 2:
                    // Rule 2 rebuilds a nested FuncallSymbol, DotSymbol and ValInArraySymbol chain
                    // into the shorter call made by BuildRuleSearch; label 10 finishes it per
                    // frame.
                    flag = ParseSeqHeader(args, env, globals);
                    if (flag != KStream.theEmptyStream & exp != RuleSymbols.CallXOperatorSymbol)
                    {
                        ret = BuildRuleSearch(env.adjoin(((Frame)(flag.getHead()))), globals);
                    }
                    else if (flag != KStream.theEmptyStream)
                    {
                        Flowable application = flag;
                        RuleClosure3 continuation = this;
                        int label = 10;
                        @params = new object[1];
                        @params[0] = globals;
                        ret = application.flatmap(new GenericInternalFunction(continuation, label, @params));
                    }
                    break;
                case 1:
                    // Rule 1 matches (RemoveSymbol inner) and yields inner; label 4 finishes it
                    // per frame.
                    flag = ParseGuardHeader(args, env, globals);
                    if (flag != KStream.theEmptyStream & exp != RuleSymbols.CallXOperatorSymbol)
                    {
                        ret = LookupGuardValue(env.adjoin(((Frame)(flag.getHead()))), globals);
                    }
                    else if (flag != KStream.theEmptyStream)
                    {
                        Flowable application = flag;
                        RuleClosure3 continuation = this;
                        int label = 4;
                        @params = new object[1];
                        @params[0] = globals;
                        ret = application.flatmap(new GenericInternalFunction(continuation, label, @params));
                    }
                    break;
                case 0:
                    // Rule 0 matches an IfSymbol expression whose condition tests the reference
                    // value and yields its first branch; label 2 finishes it per frame.
                    flag = ParseBindingHeader(args, env, globals);
                    if (flag != KStream.theEmptyStream & exp != RuleSymbols.CallXOperatorSymbol)
                    {
                        ret = LookupBindingValue(env.adjoin(((Frame)(flag.getHead()))), globals);
                    }
                    else if (flag != KStream.theEmptyStream)
                    {
                        Flowable application = flag;
                        RuleClosure3 continuation = this;
                        int label = 2;
                        @params = new object[1];
                        @params[0] = globals;
                        ret = application.flatmap(new GenericInternalFunction(continuation, label, @params));
                    }
                    break;
            }
            // Reference comparison with the shared empty-stream instance, which the header parsers
            // and matchers here return on failure.
            if (flag == KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperatorSymbol)
                {
                    // Multi-result callers get an empty stream instead of an error.
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // An unmatched symbol is returned as it stands.
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Keeps the rule selection but binds the copy to the given environment, so the copy's
        /// result lookups and adjoins use env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure3(closureid, env, null);
        }
        
        /// <summary>
        /// Resumption point for suspended steps. Labels 13, 10, 4 and 2 finish rules 3, 2, 1 and 0
        /// from apply with state {globals}. Label 11 continues the segment search with state
        /// {position, segment start, original frame, env, globals}. The other labels resume a
        /// matcher with state {expression or remaining arguments, env, globals} and arg as the
        /// frame built so far. Each caller's state layout must match the casts here.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 13:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult before the lookup, so that field holds the
                    // last adjoin from whichever label wrote it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    ret = LookupRuleInput(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 12:
                    // state[0] is the whole expression given to ExpandRuleBody, so matching
                    // restarts from its functor with a frame that already binds it.
                    ret = ExpandRuleSexp(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    // Resumes the search one element past the last match and starts from the
                    // original frame, so the next split gets fresh P1 and P2 bindings.
                    ret = MatchSegmentTail(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 10:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    ret = BuildRuleSearch(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 9:
                    // state[0] holds the FuncallSymbol arguments after the first; MatchSeqHead
                    // needs exactly one left and binds it as the field name.
                    ret = MatchSeqHead(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    // Checks the DotSymbol arguments left after the ValInArraySymbol element:
                    // exactly one, which must be an IdSymbol form.
                    ret = ParseAltHeader(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    // Checks the ValInArraySymbol arguments left after the DotSymbol element:
                    // exactly one, equal to z1169131.
                    ret = MatchOptionalHead(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    // Checks the DotSymbol arguments left after the inner ValInArraySymbol
                    // element: exactly one IdSymbol form holding z1169135.
                    ret = ParseQuantifierHeader(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    // Checks the innermost ValInArraySymbol arguments left after the DotSymbol
                    // element: exactly one, equal to z1169131.
                    ret = MatchLiteralHead(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    ret = LookupGuardValue(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 3:
                    // state[0] is the CallSymbol expression inside RemoveSymbol; it is bound as
                    // the rule 1 result once its shape has matched.
                    ret = BindGuardValue(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    ret = LookupBindingValue(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 1:
                    // Checks the IfSymbol arguments left after the condition; exactly two are
                    // required.
                    ret = ParseBindingPair(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    // Checks the CallSymbol arguments left after the IdSymbol form; exactly one is
                    // allowed, and it must equal the reference value.
                    ret = MatchBindingEmpty(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// Header with the same layout in all four rules: args must have exactly three elements.
        /// The first is bound to RsRefSymbol and is the value compared later with equalp, the
        /// second is bound to ReadVarSymbol, and the third is the expression matched. Example: (r v
        /// e) binds r and v and passes e on, while (r v) or (r v e f) give the empty stream.
        /// </summary>
        public Flowable ExpandRuleHeader(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Linear
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ExpandRuleBody(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds AcceptedStructSymbol to the whole expression before its shape is checked, which is
        /// why rule 3's result is its input unchanged. Flatmapping the single frame with label 12
        /// defers the shape check to call.
        /// </summary>
        public Flowable ExpandRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable ret = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.AcceptedStructSymbol, exp));
            ret = cframe;
            Flowable application = ret;
            RuleClosure3 continuation = this;
            int label = 12;
            Object[] @params = new object[3];
            @params[0] = exp;
            @params[1] = env;
            @params[2] = globals;
            return application.flatmap(new GenericInternalFunction(continuation, label, @params));
        }
        
        public Flowable ExpandRuleSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.CheckRuleFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A non-null check result is treated as a Compound whose car is the functor; its cdr, the
        /// argument list, is matched next.
        /// </summary>
        public Flowable CheckRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) != null)
            {
                return MatchRuleArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must satisfy AMHelper.isType for DataReaderCallExceptionsSymbol; a
        /// missing or mistyped first argument fails the rule.
        /// </summary>
        public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                if (!AMHelper.isType(RuleSymbols.DataReaderCallExceptionsSymbol, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Starts the segment search with the segment start and the current position both at
            // the second argument, so P1 begins empty.
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans exp for an element equal to the reference value, binding P1 to the elements
        /// skipped since iseg and P2 to those after the hit. On the first hit it returns that frame
        /// interleaved with a promise (label 11) that resumes one element later, so all hits are
        /// produced lazily. Example: arguments (a r b r) with reference r give P1=(a), P2=(b r),
        /// then P1=(a r b), P2=().
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_orig = cframe;
            Flowable ret = null;
            // The segment is mutable, and setEnd below extends it as the scan advances. It is only
            // extended after MatchFirstTerm failed for the current frame, and the loop returns on
            // a hit, so a returned frame's segment is not changed afterwards; the label 11 promise
            // builds a new segment from cframe_orig.
            SegmentAtom isegatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.P1Symbol, isegatom));
            while (exp != Compound.nil)
            {
                if ((ret = this.MatchFirstTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable application = ret;
                    RuleClosure3 continuation = this;
                    int label = 11;
                    Object[] @params = new object[5];
                    @params[0] = exp;
                    @params[1] = iseg;
                    @params[2] = cframe_orig;
                    @params[3] = env;
                    @params[4] = globals;
                    return application.interleave(new GenericPromise(continuation, label, @params));
                }
                // Moving past a non-matching element grows P1 by that element.
                exp = exp.cdr;
                isegatom.setEnd(exp);
            }
            // Reached only when exp is nil, where MatchFirstTerm fails, so a list with no hit
            // yields the empty stream.
            return this.MatchFirstTerm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the element at exp equals the RsRefSymbol binding from the header,
        /// then binds the rest of the list.
        /// </summary>
        public Flowable MatchFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// P2 is the segment from just after the hit to the end of the list; the frame is the
        /// single result.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.P2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Rule 3 result: the whole expression bound by ExpandRuleBody.
        /// </summary>
        public Flowable LookupRuleInput(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.AcceptedStructSymbol);
        }
        
        /// <summary>
        /// Rule 2 header, with the same three-element layout as ExpandRuleHeader; the third element
        /// is checked as a FuncallSymbol form.
        /// </summary>
        public Flowable ParseSeqHeader(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Linear
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckSeqFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The accepted shape, written with functor names, is (FuncallSymbol (DotSymbol
        /// (ValInArraySymbol (DotSymbol (ValInArraySymbol (DotSymbol ref (IdSymbol z1169125))
        /// z1169131) (IdSymbol z1169135)) z1169131) (IdSymbol z1169795)) field), where ref equals
        /// the reference value. Each Match tail checks the first argument of one level and resumes
        /// at a label for the rest of that level.
        /// </summary>
        public Flowable CheckSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallSymbol)) != null)
            {
                return MatchSeqTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as a DotSymbol form; label 9 then checks the remaining
        /// FuncallSymbol arguments against each resulting frame.
        /// </summary>
        public Flowable MatchSeqTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckAltFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 9;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The last argument can be any expression; it becomes FieldNameSymbol and is reused in the
        /// output.
        /// </summary>
        public Flowable MatchSeqHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Match Template
                cframe = cframe.addBinding(new Binding(RuleSymbols.FieldNameSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                return MatchAltTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a ValInArraySymbol form; label 8 checks the rest of this
        /// DotSymbol form.
        /// </summary>
        public Flowable MatchAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckPlusFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 8;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument may remain, and it must be an IdSymbol form.
        /// </summary>
        public Flowable ParseAltHeader(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Binary
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckStarFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckStarFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchStarTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The IdSymbol form must hold exactly the single value z1169795, compared with equalp; a
        /// match adds no binding.
        /// </summary>
        public Flowable MatchStarTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169795))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckPlusFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArraySymbol)) != null)
            {
                return MatchPlusTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a DotSymbol form; label 7 checks the rest of this
        /// ValInArraySymbol form.
        /// </summary>
        public Flowable MatchPlusTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckOptionalFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 7;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument may remain, and it must equal z1169131.
        /// </summary>
        public Flowable MatchOptionalHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169131))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                return MatchOptionalTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a ValInArraySymbol form; label 6 checks the rest of this
        /// DotSymbol form.
        /// </summary>
        public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckNegationFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 6;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument may remain, and it must be an IdSymbol form holding z1169135.
        /// </summary>
        public Flowable ParseQuantifierHeader(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Binary
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckQuantifierFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckQuantifierFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchNegationTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchNegationTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169135))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArraySymbol)) != null)
            {
                return MatchNegationHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a DotSymbol form; label 5 checks the rest of this
        /// ValInArraySymbol form.
        /// </summary>
        public Flowable MatchNegationHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckLiteralFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 5;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchOptionalHead, applied at the inner ValInArraySymbol level.
        /// </summary>
        public Flowable MatchLiteralHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169131))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckLiteralFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                return MatchLiteralTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Innermost form: the first argument must equal the reference value, and exactly one
        /// IdSymbol form must follow.
        /// </summary>
        public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Binary
            if (exp != Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Unary
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckLiteralArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckLiteralArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchLiteralEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The IdSymbol form must hold only z1169125; success returns the frame without a new
        /// binding, and the outer levels resume from it.
        /// </summary>
        public Flowable MatchLiteralEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169125))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds (FuncallSymbol (IdSymbol template) (ValInArraySymbol ref field)) by looking up
        /// each functor symbol in the adjoined environment and applying it to argument lists made
        /// with crossCons. Example: a match with reference r and field f yields
        /// Funcall(Id(m169774), ValInArray(r, f)).
        /// </summary>
        public Flowable BuildRuleSearch(Environment env, Globals globals)
        {
            Flowable application = env.lookupVariable(RuleSymbols.FuncallSymbol);
            Flowable innerApplication = env.lookupVariable(RuleSymbols.IdSymbol);
            Compound tmpl_atom;
            // The one-element template list is created on first use and cached in the static
            // MigrationConstants.z1169775, so later calls share the same Compound.
            if (MigrationConstants.z1169775 != null)
            {
                tmpl_atom = MigrationConstants.z1169775;
            }
            else
            {
                tmpl_atom = new Compound(MigrationConstants.m169774, Compound.nil);
                MigrationConstants.z1169775 = tmpl_atom;
            }
            // The inner applications run first: IdSymbol gets (template), ValInArraySymbol gets
            // (ref field), and FuncallSymbol gets both results as its two arguments.
            return application.apply(innerApplication.apply(tmpl_atom, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValInArraySymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.FieldNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 1 header, with the same three-element layout; it accepts (RemoveSymbol (CallSymbol
        /// (DotSymbol ref (IdSymbol z1169759)))) where ref equals the reference value.
        /// </summary>
        public Flowable ParseGuardHeader(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Linear
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckGuardFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckGuardFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.RemoveSymbol)) != null)
            {
                return MatchGuardTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// RemoveSymbol must have exactly one argument.
        /// </summary>
        public Flowable MatchGuardTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ApplyGuardStep(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the argument's shape first; label 3 then binds the unchanged argument for each
        /// resulting frame, so the frame carries the whole CallSymbol form, not its parts.
        /// </summary>
        public Flowable ApplyGuardStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable ret = null;
            ret = CheckGuardSequenceFunctor(exp, cframe, env, globals);
            Flowable application = ret;
            RuleClosure3 continuation = this;
            int label = 3;
            Object[] @params = new object[3];
            @params[0] = exp;
            @params[1] = env;
            @params[2] = globals;
            return application.flatmap(new GenericInternalFunction(continuation, label, @params));
        }
        
        /// <summary>
        /// TheCloseCallSymbol is the binding LookupGuardValue returns.
        /// </summary>
        public Flowable BindGuardValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Match Template
            cframe = cframe.addBinding(new Binding(RuleSymbols.TheCloseCallSymbol, exp));
            return cframe;
        }
        
        public Flowable CheckGuardSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) != null)
            {
                return MatchGuardSequence(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The CallSymbol form must have exactly one argument.
        /// </summary>
        public Flowable MatchGuardSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Unary
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckGuardItem(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckGuardItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                return MatchGuardItemTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The DotSymbol form needs the reference value first and exactly one more argument.
        /// </summary>
        public Flowable MatchGuardItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Binary
            if (exp != Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Unary
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckGuardEnd(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckGuardEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchGuardEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only z1169759 inside the IdSymbol form is accepted.
        /// </summary>
        public Flowable MatchGuardEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.z1169759))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1 result: the inner CallSymbol form, so the RemoveSymbol wrapper is dropped.
        /// </summary>
        public Flowable LookupGuardValue(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.TheCloseCallSymbol);
        }
        
        /// <summary>
        /// Rule 0 header; it accepts (IfSymbol (CallSymbol (IdSymbol m169102) ref) first second)
        /// with ref equal to the reference value.
        /// </summary>
        public Flowable ParseBindingHeader(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Binary
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Check Linear
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return CheckBindingFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol)) != null)
            {
                return MatchBindingTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first IfSymbol argument is the condition; label 1 checks the branches after it.
        /// </summary>
        public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckBindingPairFunctor(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 1;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two branches in order, the first to DataReaderBlockSymbol and the second to
        /// DataSetBlockSymbol. Example: (A B) binds A and B, while (A) or (A B C) give the empty
        /// stream.
        /// </summary>
        public Flowable ParseBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Quaternary
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.DataReaderBlockSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.DataSetBlockSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckBindingPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) != null)
            {
                return MatchBindingPairTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first CallSymbol argument must be the IdSymbol form; label 0 checks what follows it.
        /// </summary>
        public Flowable MatchBindingPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Linear
            if (exp != Compound.nil)
            {
                Flowable application = CheckBindingPairItem(exp.car, cframe, env, globals);
                RuleClosure3 continuation = this;
                int label = 0;
                Object[] @params = new object[3];
                @params[0] = exp.cdr;
                @params[1] = env;
                @params[2] = globals;
                return application.flatmap(new GenericInternalFunction(continuation, label, @params));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument may follow, and it must equal the reference value by equalp.
        /// </summary>
        public Flowable MatchBindingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckBindingPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchBindingPairEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only m169102 inside the IdSymbol form is accepted.
        /// </summary>
        public Flowable MatchBindingPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Check Nullary
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.m169102))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0 result: the first branch. Example: (IfSymbol (CallSymbol (IdSymbol m169102) r) A
        /// B) with reference r gives A.
        /// </summary>
        public Flowable LookupBindingValue(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.DataReaderBlockSymbol);
        }
    }
}
