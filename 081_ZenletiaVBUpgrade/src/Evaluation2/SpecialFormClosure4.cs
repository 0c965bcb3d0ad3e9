/*
 * Implements four special-form closures, selected by closureid, that each return Globals.TRUE or
 * Globals.FALSE about a VB-style type or member name given as arguments. apply first runs a
 * matcher that turns the argument list into a Frame of bindings, where KStream.theEmptyStream
 * means no match. It then adjoins that frame to the closure's environment and runs a body that
 * reads the bindings back with lookupVariable. When the caller passes CallXOperator, matching is
 * streamed instead: flatmap hands each frame to a GenericInternalFunction, which re-enters call
 * with a numeric label. Labels 2 and 0 add a binding to a frame, and labels 3 and 1 evaluate a
 * body. Bodies chain their steps through environment variables defined in order, each forced
 * before the next step reads it.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// The closure's behaviour is fixed at construction by closureid (0 to 3); the environment
    /// passed to the base constructor is the one every match frame is adjoined to.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure4 : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly one argument: (x) matches, while () and (x y) give the empty stream.
        /// That single argument must then match the AmpDot pattern, starting from the empty
        /// PairFrame.
        /// </summary>
        public Flowable MatchDotArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The negated test reads: exp is non-empty and its cdr is empty, that is, a list of
            // exactly one element.
            if (!(ReferenceEquals(exp, Compound.nil) == true || ReferenceEquals(exp.cdr, Compound.nil) == false))
            {
                return MatchDotPattern(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the AmpDot form, then uses flatmap and label 2 of call to add a DotExp binding
        /// holding the whole matched expression to each resulting frame. The state carries exp, env
        /// and globals in that order, which call reads as state[0], state[1] and state[2].
        /// </summary>
        public Flowable MatchDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retCh = null;
            retCh = MatchAmpDot(exp, cframe, env, globals);
            return retCh.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
        }
        
        /// <summary>
        /// Reached from call label 2 with one frame from MatchAmpDot as cframe; the extended frame
        /// is itself the Flowable result.
        /// </summary>
        public Flowable BindDotExp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.DotExp, exp));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not headed by AmpDot; otherwise the
        /// operands are the cdr of the returned compound.
        /// </summary>
        public Flowable MatchAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchAmpDotOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two operands: for (AmpDot p q), A is bound to p and B to q. Any other
        /// operand count yields the empty stream.
        /// </summary>
        public Flowable MatchAmpDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.A, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.B, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates in three defined steps, each forced with forceAllSolutions before the next
        /// reads it. Module becomes CurrentModuleName when A equals the result of calling AmpMe
        /// with no arguments, and GetStr of A otherwise. PmeName comes from B through IdName when B
        /// is an AmpId form, and through GetStr otherwise. SeekRes is PmeName looked up with
        /// Gethash in NotPublicPme.
        /// </summary>
        public Flowable EvalDot(Environment env, Globals globals)
        {
            Sexp ignore = (Sexp)env.defineVariable(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.AmpMe).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(SymbolCatalog.GetStr, env.lookupVariable(SymbolCatalog.A)).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.CurrentModuleName));
            ((Flowable)ignore).forceAllSolutions();
            Sexp ignore2 = (Sexp)env.defineVariable(SymbolCatalog.PmeName, IsAmpIdP(env, globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(SymbolCatalog.GetStr, env.lookupVariable(SymbolCatalog.B)).apply(Compound.nil, null, globals) : MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.B)));
            ((Flowable)ignore2).forceAllSolutions();
            Sexp ignore3 = (Sexp)env.defineVariable(SymbolCatalog.SeekRes, env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.PmeName).crossCons(env.lookupVariable(SymbolCatalog.NotPublicPme).crossCons(Compound.nil)), null, globals));
            ((Flowable)ignore3).forceAllSolutions();
            // The result is TRUE when SeekRes is null. Otherwise it is TRUE only when
            // SegmentIncludesP applied to Module and SeekRes returns FALSE, so FALSE comes back
            // only for a non-null SeekRes that SegmentIncludesP accepts. Each test compares
            // getHead() of a call's result against Globals.FALSE.
            return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.SeekRes).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.SeekRes).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE) : Globals.TRUE;
        }
        
        /// <summary>
        /// Tests whether B's value has the form (AmpId x) with exactly one operand. The X binding
        /// made while matching is discarded, and only TRUE or FALSE is returned.
        /// </summary>
        public Flowable IsAmpIdP(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.B).getHead();
            Flowable retCh = null;
            Frame cframe = PairFrame.nil;
            if ((retCh = MatchAmpId(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            retCh = PairFrame.nil;
            return Globals.FALSE;
        }
        
        public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchAmpIdOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAmpIdOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) == true || ReferenceEquals(exp.cdr, Compound.nil) == false))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds nothing, so the resulting frame is the empty
        /// PairFrame.
        /// </summary>
        public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(ReferenceEquals(exp, Compound.nil) == true || ReferenceEquals(exp.cdr, Compound.nil) == false))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body for closureid 2: any single argument gives FALSE.
        /// </summary>
        public Flowable EvalFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Requires exactly two arguments whose first is a VbUserType according to AMHelper.isType.
        /// It binds TypeSymbol to the first argument and Field to the second. For (T f) with T not
        /// a user type, the result is the empty stream even though the count fits.
        /// </summary>
        public Flowable MatchTypeAndField(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                if (AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals) == false)
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Field, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// DefP first holds whether Field is defined in TypeSymbol's own class. Only when its head
        /// is FALSE does CheckInheritedField run and overwrite DefP. The conditional's own value is
        /// forced only for that side effect, and DefP is read back afterwards.
        /// </summary>
        public Flowable EvalFieldDefined(Environment env, Globals globals)
        {
            Sexp ignore = (Sexp)env.defineVariable(SymbolCatalog.DefP, env.lookupVariable(SymbolCatalog.IsDefinedInThisClass).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(Compound.nil)), null, globals));
            ((Flowable)ignore).forceAllSolutions();
            (env.lookupVariable(SymbolCatalog.DefP).getHead() != Globals.FALSE ? Globals.TRUE : CheckInheritedField(env, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.DefP);
        }
        
        /// <summary>
        /// Looks up the complete name of TypeSymbol in InheritanceTable and stores the result as
        /// Parent. DefP becomes FALSE when Parent is null or is not a VbUserType; otherwise it
        /// becomes IsDefinedInAnyClassP on ReduceTypeDots of Parent and Field. setVariable replaces
        /// an existing DefP, so EvalFieldDefined must define it before this runs.
        /// </summary>
        public Flowable CheckInheritedField(Environment env, Globals globals)
        {
            Sexp ignore = (Sexp)env.defineVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.InheritanceTable).crossCons(Compound.nil)), null, globals));
            ((Flowable)ignore).forceAllSolutions();
            return env.setVariable(SymbolCatalog.DefP, env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Parent).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : (IsParentUserTypeP(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsDefinedInAnyClassP).apply(env.lookupVariable(SymbolCatalog.ReduceTypeDots).apply(env.lookupVariable(SymbolCatalog.Parent).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// Uses the same TRUE/FALSE pattern as IsAmpIdP, applied to Parent's value with the
        /// VbUserType check.
        /// </summary>
        public Flowable IsParentUserTypeP(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.Parent).getHead();
            Flowable retCh = null;
            Frame cframe = PairFrame.nil;
            if ((retCh = MatchUserType(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            retCh = PairFrame.nil;
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Adds no binding: it returns the given frame when expr is a VbUserType, and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable MatchUserType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Needs at least one argument, and the first must match AmpFunType. Through flatmap and
        /// label 0, the remaining arguments (exp.cdr, passed as state[0]) go to BindField for each
        /// frame. For ((AmpFunType T ...) f), TypeSymbol is T and Field is f.
        /// </summary>
        public Flowable MatchAmpFunTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil))
            {
                return                 MatchAmpFunType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Here exp is the argument list after the first element; it must hold exactly one element,
        /// which becomes Field.
        /// </summary>
        public Flowable BindField(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) == true || ReferenceEquals(exp.cdr, Compound.nil) == false))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Field, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
            {
                return MatchAmpFunTypeOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first operand must be a VbUserType and becomes TypeSymbol. An empty operand list, or
        /// a first operand that is not a user type, gives the empty stream. Everything after it,
        /// possibly empty, goes to BindRest.
        /// </summary>
        public Flowable MatchAmpFunTypeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                if (AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals) == false)
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom spanning exp up to Compound.nil, the end of the list.
        /// </summary>
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Body for closureid 0, also reached from call label 1: it asks IsDefinedInAnyClassP about
        /// TypeSymbol and Field.
        /// </summary>
        public Flowable EvalIsDefinedInAnyClass(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsDefinedInAnyClassP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Continuation entry point for GenericInternalFunction. Labels 3 and 1 receive a stream
        /// element whose head is a complete frame, adjoin it to this closure's env and evaluate,
        /// with globals in state[0]. Labels 2 and 0 receive the frame itself and extend it, with
        /// state holding the matched expression, the environment and globals. Any other label
        /// returns null.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg)
        {
            Flowable retCh = null;
            switch (label)
            {
                case 3:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult before it is used.
                    InternalFunction.addjoinresult = env.adjoin (((Frame)arg.getHead()));
                    retCh = EvalDot(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 2:
                    retCh = BindDotExp(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin (((Frame)arg.getHead()));
                    retCh = EvalIsDefinedInAnyClass(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 0:
                    retCh = BindField(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
            }
            return retCh;
        }
        
        /// <summary>
        /// Selects which of the four forms apply runs; it is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored; the closure keeps only cid and the environment
        /// given to the base constructor.
        /// </summary>
        public SpecialFormClosure4(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. With an ordinary caller the body runs once, on the first
        /// matching frame only. When exp is CallXOperator, the result is instead a stream built by
        /// flatmap over every matching frame.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable retCh = null;
            Flowable gotmatch = null;
            switch (closureid)
            {
                case 3:
                    gotmatch = MatchDotArgs(args, env, globals);
                    if (gotmatch != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            retCh = EvalDot(env.adjoin (((Frame)gotmatch.getHead())), globals);
                        }
                        else
                        {
                            retCh = gotmatch.flatmap(new GenericInternalFunction(this, 3, globals));
                        }
                    }
                    break;
                case 2:
                    gotmatch = MatchSingleArg(args, env, globals);
                    if (gotmatch != KStream.theEmptyStream)
                    {
                        retCh = EvalFalse(env.adjoin (((Frame)gotmatch.getHead())), globals);
                    }
                    break;
                case 1:
                    gotmatch = MatchTypeAndField(args, env, globals);
                    if (gotmatch != KStream.theEmptyStream)
                    {
                        retCh = EvalFieldDefined(env.adjoin (((Frame)gotmatch.getHead())), globals);
                    }
                    break;
                case 0:
                    gotmatch = MatchAmpFunTypeArgs(args, env, globals);
                    if (gotmatch != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            retCh = EvalIsDefinedInAnyClass(env.adjoin (((Frame)gotmatch.getHead())), globals);
                        }
                        else
                        {
                            retCh = gotmatch.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
            }
            // With no match, a CallXOperator caller gets the empty stream, a SymbolAtom caller
            // gets that symbol back, and any other exp raises OutOfTheLanguageException. A
            // closureid outside 0 to 3 leaves gotmatch null, so this branch is skipped and null is
            // returned.
            if (gotmatch == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    retCh = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        retCh = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retCh;
        }
        
        /// <summary>
        /// Returns a closure of the same kind bound to another environment; globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure4(closureid, env, null);
        }
    }
}
