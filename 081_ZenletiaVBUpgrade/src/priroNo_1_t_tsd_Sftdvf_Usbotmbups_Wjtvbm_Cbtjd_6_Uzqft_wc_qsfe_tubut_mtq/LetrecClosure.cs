/*
 * Defines two matchable types and the closures that implement their methods. LetrecDefinitions
 * matches a list as a Handle prefix followed by a PrintItems tail whose elements are all of type
 * VbPrintItem; its execbody installs LetrecClosure and other closures as methods and resets Params
 * and PrintType. LetStarDefinitions matches only the empty list and installs LetStarClosure
 * methods that read or set TypeKeyword. Each closure picks its behaviour from the closureid given
 * at construction; apply matches the arguments into a frame, adjoins it to the closure's
 * environment and runs the body there. A failed match falls back the same way in both closures: an
 * empty stream under Callxoperator, the expression itself for a symbol, and an exception
 * otherwise.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    /// <summary>
    /// Closure whose body is chosen by closureid. Ids 0 and 1 take no arguments and return fixed
    /// keyword atoms. Id 2 accepts any argument list and sets PrintType to TRUE. Id 3 takes one or
    /// more arguments, adds the first to Params and calls GetPrintType on the rest.
    /// </summary>
    [System.Serializable()]
    public class LetrecClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch of apply; getcopy keeps the id when the closure is rebound to another
        /// environment.
        /// </summary>
        public int closureid = 0;
        public LetrecClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// exp says how the result is wanted in cases 2 and 3. With Callxoperator, every matched
        /// frame is mapped lazily through call; otherwise only the head frame is used and the body
        /// runs once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matched = null;
            switch (closureid)
            {
                case 3:
                    {
                        matched = MatchArguments(args, env, globals);
                        // An empty argument list fails here, so this case never handles a call
                        // with no arguments. For (x y), Exp is bound to x and Rest to (y).
                        if (matched == KStream.theEmptyStream)
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            if (exp != VbSymbols.Callxoperator)
                            {
                                result = AppendParam(env.adjoin((Frame)(matched.getHead())), globals);
                            }
                            else
                            {
                                // Label 1 sends each matched frame back through call, which runs
                                // AppendParam in the closure's environment adjoined with that
                                // frame.
                                result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // MatchAllArguments binds Rest to the whole list, nil included, and
                        // returns that frame, so this branch always goes on to SetPrintTypeTrue.
                        matched = MatchAllArguments(args, env, globals);
                        if (matched == KStream.theEmptyStream)
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            if (exp != VbSymbols.Callxoperator)
                            {
                                result = SetPrintTypeTrue(env.adjoin((Frame)(matched.getHead())), globals);
                            }
                            else
                            {
                                result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 1:
                    // Only the empty argument list matches. Any argument leaves matched empty, and
                    // the fallback below then overwrites result.
                    if (args == Compound.nil)
                    {
                        matched = PairFrame.nil;
                        result = GetPrintKeyword(env.adjoin((Frame)(matched.getHead())), globals);
                    }
                    else
                    {
                        matched = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        matched = PairFrame.nil;
                        result = GetEmptyString(env.adjoin((Frame)(matched.getHead())), globals);
                    }
                    else
                    {
                        matched = KStream.theEmptyStream;
                    }
                    break;
            }
            // Shared fallback for a failed match. Under Callxoperator the failure stays an empty
            // stream; otherwise a symbol exp is returned unchanged and any other expression raises
            // OutOfTheLanguageException.
            if (matched == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Requires at least one argument. The first is bound to Exp, and MatchRest binds the
        /// remainder to Rest in the same single frame.
        /// </summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.Exp, (Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRest(exp, exp, cframe, env, globals);
        }
        public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to nil, so Rest covers every argument after the first, and
            // is empty when there was only one.
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable AppendParam(Environment env, Globals globals)
        {
            // Params is rebuilt from its old value and Exp: Exp is cross-consed onto nil,
            // cross-appended to Params, and the Segment function is applied to the result.
            // forceAllSolutions is applied to the value setVariable returns.
            env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment)
                    .apply(env.lookupVariable(VbSymbols.Params)
                    .crossAppend(env.lookupVariable(VbSymbols.Exp)
                    .crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // The remaining arguments are spliced into a fresh argument list for GetPrintType. For
            // (a b c), a is handled here and GetPrintType is called with (b c).
            return env.lookupVariable(VbSymbols.GetPrintType).apply(
                 env.lookupVariable(VbSymbols.Rest).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Unlike MatchArguments, accepts any list, including nil, and binds all of it to Rest.
        /// </summary>
        public Flowable MatchAllArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchAllRest(exp, exp, cframe, env, globals);
        }
        public Flowable MatchAllRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable SetPrintTypeTrue(Environment env, Globals globals)
        {
            // execbody resets PrintType to FALSE each time it runs, so the TRUE set here lasts
            // only until the next execbody.
            return env.setVariable(VbSymbols.PrintType, Globals.TRUE);
        }
        /// <summary>
        /// Body of closure 1: it ignores the adjoined environment and returns the keyword atom.
        /// </summary>
        public Flowable GetPrintKeyword(Environment env, Globals globals)
        {
            return VbKeywordAtoms.PrintKeyword;
        }
        public Flowable GetEmptyString(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Continuation for the flatmap calls in apply. Label 1 resumes case 3 and label 0 resumes
        /// case 2. state[0] holds the Globals, and arg's head is the frame to adjoin.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is kept in the static
                    // InternalFunction.addjoinresult before it is used, so that field holds the
                    // most recent environment built through any call that writes it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = AppendParam(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = SetPrintTypeTrue(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid but binds to the given environment. globals is passed as
            // null, which the constructor does not use.
            return new LetrecClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Type built with AmpPrint whose type is VbPredefinedStatement. It matches a list as a Handle
    /// prefix followed by a PrintItems tail of VbPrintItem elements.
    /// </summary>
    [System.Serializable()]
    public class LetrecDefinitions : TypeConstructor
    {
        /// <summary>
        /// Binds functor in env to a new instance. The constructor also binds VbPredefinedStatement
        /// to the same instance, so one call defines two names.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new LetrecDefinitions(env, globals));
        }
        public LetrecDefinitions(Environment e, Globals g) : base(VbSymbols.AmpPrint)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
        /// <summary>
        /// Methods are installed only while env is not initialized, but Params and PrintType are
        /// reset on every run. GetPrintType receives six closures, two from LetrecClosure and four
        /// from ConjunctiveClosure; which one answers a call is left to defineMethod's dispatch.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(VbSymbols.GetStr, new LetrecClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new LetrecClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new LetrecClosure(2, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new LetrecClosure(3, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new ConjunctiveClosure(0, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new ConjunctiveClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new ConjunctiveClosure(2, env, globals));
                env.defineMethod(VbSymbols.GetPrintType, new ConjunctiveClosure(3, env, globals));
                env.defineMethod(VbSymbols.ToRes, new QueryClosure(0, env, globals));
            }
            // Params starts as the Segment function applied to no arguments.
            env.defineVariable(
                VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).
                    apply(Compound.nil, null, globals));
            env.defineVariable(VbSymbols.PrintType, Globals.FALSE);
        }
        /// <summary>
        /// Matching starts from an empty frame, with iseg fixed at the start of exp so that both
        /// Handle and PrintItems segments can be measured from it.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchHandle(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries split points from left to right: Handle is the segment from iseg to exp, and the
        /// suffix from exp must be all print items. The first split that matches is returned
        /// interleaved with a promise resuming at exp.cdr, so later splits come lazily. Example:
        /// for (a b) where only b is a print item, the split at (a b) fails on a. The split at (b)
        /// gives Handle=(a), PrintItems=(b), and the promise later gives Handle=(a b),
        /// PrintItems=().
        /// </summary>
        public Flowable MatchHandle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldcframe = cframe;
            Flowable found = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbols.Handle, (Flowable)(segment)));
            while (exp != Compound.nil)
            {
                if ((found = MatchPrintItemsFrom(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (found).interleave(new GenericPromise(this, 1, new object[] { exp, iseg, oldcframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp at nil, after no non-empty suffix matched. Handle then covers the
            // whole list and PrintItems is empty, which MatchEnd accepts.
            return MatchPrintItemsFrom(exp, cframe, env, globals);
        }
        public Flowable MatchPrintItemsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPrintItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp while every element is a VbPrintItem, with PrintItems spanning from iseg to
        /// the current position. A non-item before the end fails through MatchEnd. A single-frame
        /// item match continues inline; several frames are each continued through call label 0,
        /// with exp already advanced.
        /// </summary>
        public Flowable MatchPrintItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable found = null;
            Frame oldcframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbols.PrintItems, (Flowable)(segment)));
            while (exp != Compound.nil)
            {
                if ((found = MatchPrintItem(exp.car, oldcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (found.isSingletonStream())
                    {
                        oldcframe = (Frame)(found.getHead());
                    }
                    else
                    {
                        return found.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return MatchEnd(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchEnd(exp, cframe, env, globals);
        }
        public Flowable MatchPrintItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds with the unchanged frame when exp has type VbPrintItem, the type
            // LetStarDefinitions declares; no binding is added.
            if (AMHelper.isType(VbSymbols.VbPrintItem, exp, env, globals))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A print-item walk succeeds only once it has consumed the whole list.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes deferred matching. Label 1 comes from the promise in MatchHandle; label 0 comes
        /// from the flatmap in MatchPrintItems, with arg being the frame from one item match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    {
                        // state[0] is the suffix that already matched, so its cdr is the next
                        // split point. state[2] is the frame from before Handle was bound, so
                        // Handle is bound afresh.
                        result = MatchHandle(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
                    }
                    break;
                case 0:
                    {
                        result = MatchPrintItems((Compound)(state[0]), (Compound)(state[1]), (Frame)(arg), (Environment)(state[2]), (Globals)(state[3]));
                    }
                    break;
            }
            return result;
        }
    }
    /// <summary>
    /// Closure whose body is chosen by closureid. Ids 1 to 3 take no arguments and return
    /// TypeKeyword, the empty-string atom, or the result of calling ColonSpc. Id 0 takes exactly
    /// one argument and stores it in TypeKeyword.
    /// </summary>
    [System.Serializable()]
    public class LetStarClosure : ClosureAtom
    {
        /// <summary>
        /// Branch selector kept by getcopy. execbody uses 0 for SetType, 1 for GetTypeSymbol, 2 for
        /// GetStr and 3 for ToRes.
        /// </summary>
        public int closureid = 0;
        public LetStarClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matched = null;
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        matched = PairFrame.nil;
                        result = GetColonSpc(env.adjoin((Frame)(matched.getHead())), globals);
                    }
                    else
                    {
                        matched = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        matched = PairFrame.nil;
                        result = GetEmptyString(env.adjoin((Frame)(matched.getHead())), globals);
                    }
                    else
                    {
                        matched = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        matched = PairFrame.nil;
                        result = GetTypeKeyword(env.adjoin((Frame)(matched.getHead())), globals);
                    }
                    else
                    {
                        matched = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    {
                        // Unlike LetrecClosure, this case ignores Callxoperator: on a match it
                        // always runs the body once, on the head frame.
                        matched = MatchNewType(args, env, globals);
                        if (matched == KStream.theEmptyStream)
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            result = SetTypeKeyword(env.adjoin((Frame)(matched.getHead())), globals);
                        }
                    }
                    break;
            }
            // Same fallback as LetrecClosure. For case 0 called with no argument or with (x y), a
            // symbol exp is returned as is.
            if (matched == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public Flowable GetColonSpc(Environment env, Globals globals)
        {
            // ColonSpc is looked up at call time and invoked with no arguments; its result is
            // returned directly.
            return env.lookupVariable(VbSymbols.ColonSpc).
                    apply(Compound.nil, null, globals);
        }
        public Flowable GetEmptyString(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
        public Flowable GetTypeKeyword(Environment env, Globals globals)
        {
            // Reads the current value, which execbody initializes from AmpString and SetType may
            // replace.
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        /// <summary>
        /// Only a one-element list matches. nil and (x y) give the empty stream, while (x) binds
        /// NewType to x.
        /// </summary>
        public Flowable MatchNewType(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.NewType, (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SetTypeKeyword(Environment env, Globals globals)
        {
            // Copies the argument bound by MatchNewType into TypeKeyword, the value later read by
            // GetTypeKeyword.
            return env.setVariable(
                VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new LetStarClosure(this.closureid, env, null);
        }

    }
    /// <summary>
    /// Type built with AmpSpc whose type is VbPrintItem, the type LetrecDefinitions checks each
    /// print item against.
    /// </summary>
    [System.Serializable()]
    public class LetStarDefinitions : TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance. The constructor also binds VbPrintItem to the same
        /// instance in that env.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new LetStarDefinitions(env, globals));
        }
        public LetStarDefinitions(Environment e, Globals g) : base(VbSymbols.AmpSpc)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPrintItem;
            e.defineVariable(VbSymbols.VbPrintItem, this);
        }
        /// <summary>
        /// Methods are installed only on an uninitialized env, while TypeKeyword is reset from
        /// AmpString on every run, replacing any value set earlier by SetType.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(VbSymbols.SetType, new LetStarClosure(0, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, new LetStarClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetStr, new LetStarClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, new LetStarClosure(3, env, globals));
            }
            env.defineVariable(
                VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).
                    apply(Compound.nil, null, globals));
        }
        /// <summary>
        /// Only nil matches, yielding an empty frame; any non-empty expression fails with the empty
        /// stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

    }
}
