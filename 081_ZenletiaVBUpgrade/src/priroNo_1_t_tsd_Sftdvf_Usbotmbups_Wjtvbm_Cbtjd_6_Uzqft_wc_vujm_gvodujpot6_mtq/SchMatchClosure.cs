/*
 * Implements four rewrite rules over parsed Visual Basic terms as one closure, and closureid picks
 * the rule. Each rule matches the argument list against a pattern, collects variable bindings in a
 * Frame, then builds a replacement term by looking those names up in the closure environment
 * adjoined with that frame. Rule 3 rebuilds an EPair term from its two parts. Rules 2, 1 and 0
 * bind the first argument to NewLeft and hand the second to MatchSchArgs with one of the nested
 * matcher classes, then wrap the rebuilt term in PerformReplacementDeclToAssignment and PowerOp. A
 * match yields KStream.theEmptyStream on failure, a Frame, or a stream of frames; with
 * CallXOperator as exp every frame is rebuilt through flatmap and call, otherwise only the first
 * is used.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// One closure type serves every rule; the rule is fixed at construction by closureid and is kept
/// by getcopy.
/// </summary>
[Serializable]
public class SchMatchClosure : ClosureAtom {
    /// <summary>
    /// Rule selector read by apply: 3 rebuilds EPair, 2 uses PairPatternMatcher, 1 uses
    /// ListPatternMatcher and 0 uses SegmentPatternMatcher. The same numbers are the labels passed
    /// to GenericInternalFunction, so call maps each label back to the same builder.
    /// </summary>
    public int closureid = 0;
    
    
    /// <summary>
    /// Only env reaches the base class; the globals argument is not stored, so getcopy can pass
    /// null for it.
    /// </summary>
    public SchMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
            base(env)
    {
        closureid = cid;
    }
    
    /// <summary>
    /// Rule 3 matcher: expects the argument list to hold exactly one term and then matches that
    /// term against the EPair pattern, starting from the empty PairFrame.
    /// </summary>
    public Flowable MatchHead(Compound exp, Environment env, Globals globals)
    {
        Frame _sframe = PairFrame.nil;
        // True, meaning no match, for an empty list or a list of two or more items. For example,
        // args (e) goes on to MatchFunctor with e, while () and (e f) both give the empty stream.
        bool _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
        if (!_mxb)
        {
            return MatchFunctor(exp.car, _sframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr is taken as
    /// the argument list of the EPair term; null means the functor did not match.
    /// </summary>
    public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EPair)) != null)
        {
            return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Needs exactly two arguments. For (EPair c d) the cdr is (c d), which binds ClassImpls to c
    /// and Declarations to d; one or three arguments give the empty stream.
    /// </summary>
    public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassImpls, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Declarations, exp.car));
            exp = exp.cdr;
            // The Frame itself is returned as the Flowable result, and apply reads it back with
            // getHead.
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Looks up EPair in the adjoined environment and applies it to the list (ClassImpls
    /// Declarations), so a matched (EPair c d) is rebuilt from the values bound to c and d. exp is
    /// passed as null.
    /// </summary>
    public Flowable BuildApplication(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.ClassImpls).crossCons(
                    env.lookupVariable(SymbolCatalog.Declarations).crossCons((Flowable)Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Rule 2 matcher: the list must have exactly two items. The first is bound to NewLeft and the
    /// second is matched with MatchSchArgs using a PairPatternMatcher.
    /// </summary>
    public Flowable MatchBindingsPattern(Compound exp, Environment env, Globals globals)
    {
        Frame _sframe = PairFrame.nil;
        bool _mxb = exp == Compound.nil;
        if (!_mxb)
        {
            // NewLeft is bound in the starting frame, so it is present in every frame that
            // MatchSchArgs and the later flatmap produce.
            _sframe = _sframe.addBinding(new Binding(SymbolCatalog.NewLeft, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        // After NewLeft is taken, exactly one item must remain; (n) and (n a b) fail here, while
        // (n a) goes on.
        _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
        if (!_mxb)
        {
            // MatchSchArgs runs the pattern matcher over the second item with the frame holding
            // NewLeft. Each resulting frame is then fed to SchMatcherInternalFunction, which is
            // given Sch, a fresh matcher list of the same kind and that same item.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new PairPatternMatcher(env), (SchMatcherFuncList)null),
                        exp.car, _sframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch,
                        new SchMatcherFuncList(new PairPatternMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Builds PerformReplacementDeclToAssignment(NewLeft, PowerOp(Sch, SeqMarker(S2...))). S2 comes
    /// from PairPatternMatcher and is spliced by crossAppend, so its items become the direct
    /// arguments of SeqMarker.
    /// </summary>
    public Flowable BuildMatchPlan(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolCatalog.PerformReplacementDeclToAssignment).apply(
                    env.lookupVariable(SymbolCatalog.NewLeft).crossCons(
                        env.lookupVariable(SymbolCatalog.PowerOp).apply(
                            env.lookupVariable(SymbolCatalog.Sch).crossCons(
                                env.lookupVariable(SymbolCatalog.SeqMarker).apply(
                                    env.lookupVariable(SymbolCatalog.S2).crossAppend((Flowable)Compound.nil),
                                    null, globals).crossCons((Flowable)Compound.nil)),
                            null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
    }
    
    /// <summary>
    /// Rule 1 matcher: same two-item shape as MatchBindingsPattern, but the second item is matched
    /// with a ListPatternMatcher against DefMarker(VariableName, ArrayMarker(VariableDimensions,
    /// VariableType)).
    /// </summary>
    public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
    {
        Frame _sframe = PairFrame.nil;
        bool _mxb = exp == Compound.nil;
        if (!_mxb)
        {
            _sframe = _sframe.addBinding(new Binding(SymbolCatalog.NewLeft, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
        if (!_mxb)
        {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new ListPatternMatcher(env), (SchMatcherFuncList)null),
                        exp.car, _sframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch,
                        new SchMatcherFuncList(new ListPatternMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Builds PerformReplacementDeclToAssignment(NewLeft, PowerOp(Sch,
    /// VbRedimArrayMarker(IdMarker(StringAppend(NewLeft, NameSeparator, VariableName)),
    /// ArrayMarker(VariableDimensions)))). For NewLeft p and VariableName v, the identifier is the
    /// StringAppend of p, the separator and v.
    /// </summary>
    public Flowable BuildLetPlan(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolCatalog.PerformReplacementDeclToAssignment).apply(
                    env.lookupVariable(SymbolCatalog.NewLeft).crossCons(
                        env.lookupVariable(SymbolCatalog.PowerOp).apply(
                            env.lookupVariable(SymbolCatalog.Sch).crossCons(
                                env.lookupVariable(SymbolCatalog.VbRedimArrayMarker).apply(
                                    env.lookupVariable(SymbolCatalog.IdMarker).apply(
                                        env.lookupVariable(SymbolCatalog.StringAppend).apply(
                                            env.lookupVariable(SymbolCatalog.NewLeft).crossCons(
                                                ((Sexp)VisualBasicNameTable.NameSeparator).crossCons(
                                                    env.lookupVariable(SymbolCatalog.VariableName).crossCons((Flowable)Compound.nil))),
                                            null, globals).crossCons((Flowable)Compound.nil),
                                        null, globals).crossCons(
                                        env.lookupVariable(SymbolCatalog.ArrayMarker).apply(
                                            env.lookupVariable(SymbolCatalog.VariableDimensions).crossCons((Flowable)Compound.nil),
                                            null, globals).crossCons((Flowable)Compound.nil)),
                                    null, globals).crossCons((Flowable)Compound.nil)),
                            null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
    }
    
    /// <summary>
    /// Rule 0 matcher: same two-item shape, with the second item matched by a SegmentPatternMatcher
    /// against a VbRedimArrayMarker term.
    /// </summary>
    public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
    {
        Frame _sframe = PairFrame.nil;
        bool _mxb = exp == Compound.nil;
        if (!_mxb)
        {
            _sframe = _sframe.addBinding(new Binding(SymbolCatalog.NewLeft, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
        if (!_mxb)
        {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList)null),
                        exp.car, _sframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch,
                        new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList)null), exp.car, env));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Rebuilds the VbRedimArrayMarker term from the rule 0 bindings. Pres is spliced in front,
    /// then comes an IdMarker whose name is NewLeft, NameSeparator and VarName joined by
    /// StringAppend, then TypeSymbol, then the spliced Modifiers. The result is wrapped in PowerOp
    /// with Sch and passed with NewLeft to PerformReplacementDeclToAssignment.
    /// </summary>
    public Flowable BuildSequencePlan(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolCatalog.PerformReplacementDeclToAssignment).apply(
                    env.lookupVariable(SymbolCatalog.NewLeft).crossCons(
                        env.lookupVariable(SymbolCatalog.PowerOp).apply(
                            env.lookupVariable(SymbolCatalog.Sch).crossCons(
                                env.lookupVariable(SymbolCatalog.VbRedimArrayMarker).apply(
                                    env.lookupVariable(SymbolCatalog.Pres).crossAppend(
                                        env.lookupVariable(SymbolCatalog.IdMarker).apply(
                                            env.lookupVariable(SymbolCatalog.StringAppend).apply(
                                                env.lookupVariable(SymbolCatalog.NewLeft).crossCons(
                                                    ((Sexp)VisualBasicNameTable.NameSeparator).crossCons(
                                                        env.lookupVariable(SymbolCatalog.VarName).crossCons((Flowable)Compound.nil))),
                                                null, globals).crossCons((Flowable)Compound.nil),
                                            null, globals).crossCons(
                                            env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(
                                                env.lookupVariable(SymbolCatalog.Modifiers).crossAppend((Flowable)Compound.nil)))),
                                    null, globals).crossCons((Flowable)Compound.nil)),
                            null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
    }
    
    /// <summary>
    /// Continuation used by apply's flatmap: arg is a stream whose head is one matched frame, and
    /// state[0] holds the Globals captured in apply. Each label adjoins that frame to the closure
    /// environment and runs the builder of the rule with the same number.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable _f = null;
        switch (label) {
            case 3:
                // The adjoined environment is written to the static
                // InternalFunction.addjoinresult, a field shared by all instances, before it is
                // passed to the builder.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                _f = BuildApplication(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                _f = BuildMatchPlan(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                _f = BuildLetPlan(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                _f = BuildSequencePlan(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
        }
        return _f;
    }
    
    /// <summary>
    /// Runs the matcher chosen by closureid on args. On a match it returns the built term: from the
    /// first frame when exp is not CallXOperator, or from every frame through flatmap when it is.
    /// Without a match it returns the empty stream for CallXOperator, returns exp itself when exp
    /// is a SymbolAtom, and throws otherwise.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _mxf = null;
        bool _mxb;
        object[] _cst;
        switch (closureid) {
            case 3:
                // _mxf stays null when closureid is outside 0 to 3, because no case assigns it.
                _mxf = MatchHead(args, env, globals);
                _mxb = _mxf != KStream.theEmptyStream;
                if (_mxb) {
                    // Any exp other than CallXOperator takes only the head frame, so further
                    // alternative matches are dropped.
                    _mxb = exp != SymbolCatalog.CallXOperator;
                    if (_mxb) {
                        _matchresult = BuildApplication(env.adjoin((Frame)_mxf.getHead()), globals);
                    }
                    else {
                        _cst = new object[1];
                        _cst[0] = globals;
                        // Globals is packed into a one-slot array so that call, which receives
                        // only a label, state and the current element, can pass it on to
                        // BuildApplication.
                        _matchresult = _mxf.flatmap(new GenericInternalFunction(this, 3, _cst));
                    }
                }
                break;
            case 2:
                _mxf = MatchBindingsPattern(args, env, globals);
                _mxb = _mxf != KStream.theEmptyStream;
                if (_mxb) {
                    _mxb = exp != SymbolCatalog.CallXOperator;
                    if (_mxb) {
                        _matchresult = BuildMatchPlan(env.adjoin((Frame)_mxf.getHead()), globals);
                    }
                    else {
                        _cst = new object[1];
                        _cst[0] = globals;
                        _matchresult = _mxf.flatmap(new GenericInternalFunction(this, 2, _cst));
                    }
                }
                break;
            case 1:
                _mxf = MatchArguments(args, env, globals);
                _mxb = _mxf != KStream.theEmptyStream;
                if (_mxb) {
                    _mxb = exp != SymbolCatalog.CallXOperator;
                    if (_mxb) {
                        _matchresult = BuildLetPlan(env.adjoin((Frame)_mxf.getHead()), globals);
                    }
                    else {
                        _cst = new object[1];
                        _cst[0] = globals;
                        _matchresult = _mxf.flatmap(new GenericInternalFunction(this, 1, _cst));
                    }
                }
                break;
            case 0:
                _mxf = MatchSequence(args, env, globals);
                _mxb = _mxf != KStream.theEmptyStream;
                if (_mxb) {
                    _mxb = exp != SymbolCatalog.CallXOperator;
                    if (_mxb) {
                        _matchresult = BuildSequencePlan(env.adjoin((Frame)_mxf.getHead()), globals);
                    }
                    else {
                        _cst = new object[1];
                        _cst[0] = globals;
                        _matchresult = _mxf.flatmap(new GenericInternalFunction(this, 0, _cst));
                    }
                }
                break;
        }
        // Checked after the switch, so a failed match of any rule falls through to the same
        // fallback.
        _mxb = _mxf == KStream.theEmptyStream;
        if (_mxb) {
            // In CallXOperator mode a failed match is reported as no results rather than as an
            // error.
            _mxb = exp == SymbolCatalog.CallXOperator;
            if (_mxb) {
                _matchresult = KStream.theEmptyStream;
            }
            else {
                // Outside that mode a symbol exp is returned unchanged. For example, a failed rule
                // 3 match with exp being a SymbolAtom gives back that symbol.
                _mxb = exp is SymbolAtom;
                if (_mxb) {
                    _matchresult = exp;
                }
                else {
                    // Any other exp on a failed match is outside the handled language and raises
                    // OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return _matchresult;
    }
    
    /// <summary>
    /// Makes a closure with the same rule over another environment; the null globals is not read by
    /// the constructor.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new SchMatchClosure(closureid, env, null);
    }
    
    /// <summary>
    /// Matches DefListMarker(a, b) with exactly two arguments, binding S1 to a and S2 to b in the
    /// frame it is given. BuildMatchPlan later reads S2.
    /// </summary>
    [Serializable]
    public class PairPatternMatcher : SchMatcherFunc {
        
        private Environment env = null;
        
        
        public PairPatternMatcher(Environment e)
        {
            env = e;
        }
        
        /// <summary>
        /// Any term whose functor is not DefListMarker gives the empty stream.
        /// </summary>
        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DefListMarker)) != null)
            {
                return BindPairBindings(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For arguments (x y), S1 is bound to x and S2 to y; any other length fails.
        /// </summary>
        public Flowable BindPairBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPairHead(exp, cframe, env, globals);
        }
    }
    
    /// <summary>
    /// Matches DefMarker(name, ArrayMarker(dims, type)) and binds VariableName, VariableDimensions
    /// and VariableType; BuildLetPlan reads the first two.
    /// </summary>
    [Serializable]
    public class ListPatternMatcher : SchMatcherFunc {
        
        private Environment env = null;
        
        
        public ListPatternMatcher(Environment e)
        {
            env = e;
        }
        
        public Flowable MatchListExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DefMarker)) != null)
            {
                return BindListHead(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument is the variable name. Exactly one more argument must follow, and it
        /// has to be an ArrayMarker term.
        /// </summary>
        public Flowable BindListHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _mxb = exp != Compound.nil;
            if (_mxb)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.VariableName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Rejects DefMarker(v) and DefMarker(v, a, b): only a single remaining item goes to
            // MatchListRest.
            _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!_mxb)
            {
                return MatchListRest(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchListRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArrayMarker)) != null)
            {
                return BindListTwo(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// ArrayMarker must have exactly two arguments, in the order dimensions then type.
        /// </summary>
        public Flowable BindListTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.VariableDimensions, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.VariableType, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchListExpression(exp, cframe, env, globals);
        }
    }
    
    /// <summary>
    /// Matches VbRedimArrayMarker(p1..pk, IdMarker(name), type, m1..mj). The pi are the longest
    /// leading run of RPreserve-typed items (bound to Pres), name must pass TestSegmentPresence
    /// (bound to VarName), type is bound to TypeSymbol, and every remaining item must be
    /// VbModifier-typed (bound to Modifiers). Loops that yield several frames resume through the
    /// numbered labels of call.
    /// </summary>
    [Serializable]
    public class SegmentPatternMatcher : SchMatcherFunc {
        
        private Environment env = null;
        
        
        public SegmentPatternMatcher(Environment e)
        {
            env = e;
        }
        
        public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.VbRedimArrayMarker)) != null)
            {
                return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Collects the Pres segment. The SegmentAtom starts empty, with both start and end at exp,
        /// and its end moves past each item accepted by CheckSegmentType. The first rejected item,
        /// or the end of the list, hands the rest to MatchSegmentPair. For (a b X T m) with a and b
        /// of type RPreserve, Pres covers (a b) and MatchSegmentPair gets (X T m).
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
            // _sframe, without the Pres binding, is the frame given to each type check; cframe,
            // with Pres, is what matching carries on with.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _sframe = cframe;
            SegmentAtom _s = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Pres, _s));
            while (exp != Compound.nil)
            {
                _matchresult = CheckSegmentType(exp.car, _sframe, env, globals);
                bool _mxb = _matchresult != KStream.theEmptyStream;
                if (_mxb)
                {
                    exp = exp.cdr;
                    // CheckSegmentType returns either the empty stream or the frame it was given,
                    // so this test is true whenever the check passes.
                    _mxb = _matchresult.isSingletonStream();
                    if (_mxb)
                    {
                        _sframe = (Frame)_matchresult.getHead();
                    }
                    else
                    {
                        // Label 5 restarts this loop on the remaining items for each frame,
                        // keeping iseg as the segment start.
                        return _matchresult.flatmap(new GenericInternalFunction(this, 5, new Object[] {exp, iseg,
                                        env, globals}));
                    }
                }
                else
                {
                    // The run of matching items stops at the first rejected one, and there is no
                    // retry with a shorter prefix, so Pres is always the longest matching prefix.
                    return MatchSegmentPair(exp, cframe, env, globals);
                }
                // Moved only after an accepted item, so the segment ends just before the item that
                // stopped the loop.
                _s.setEnd(exp);
            }
            // Reached when every item passed the type check; MatchSegmentPair then fails, because
            // the IdMarker item is still required.
            return MatchSegmentPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts the item when AMHelper.isType reports it as RPreserve, passing the frame through
        /// unchanged.
        /// </summary>
        public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.RPreserve, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Needs at least one item after Pres. The first item goes through MatchElement and the
        /// presence test (label 2), then label 4 matches the items after it.
        /// </summary>
        public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _mxb = exp != Compound.nil;
            if (!_mxb)
            {
                return KStream.theEmptyStream;
            }
            else return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2,
                                    new Object[] {env, globals})).
                                    flatmap(new GenericInternalFunction(this, 4, new Object[] {exp.cdr, env,
                                            globals}));
        }
        
        /// <summary>
        /// The item after IdMarker(name) becomes TypeSymbol; if nothing follows, the match fails.
        /// The items after it form the Modifiers segment.
        /// </summary>
        public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _mxb = exp != Compound.nil;
            if (_mxb)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same longest-prefix scan as MatchSegmentLoop, but for VbModifier-typed items bound to
        /// Modifiers, with label 3 as its resume point.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _sframe = cframe;
            SegmentAtom _s = new SegmentAtom(iseg, exp);
            // The Modifiers binding goes only into cframe; _sframe, used for the type checks, does
            // not hold it.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, _s));
            while (exp != Compound.nil)
            {
                _matchresult = CheckSegmentAtomType(exp.car, _sframe, env, globals);
                bool _mxb = _matchresult != KStream.theEmptyStream;
                if (_mxb)
                {
                    exp = exp.cdr;
                    _mxb = _matchresult.isSingletonStream();
                    if (_mxb)
                    {
                        _sframe = (Frame)_matchresult.getHead();
                    }
                    else
                    {
                        return _matchresult.flatmap(new GenericInternalFunction(this, 3, new Object[] {exp, iseg,
                                        env, globals}));
                    }
                }
                else
                {
                    // A non-modifier item stops the scan, and FinishSegmentMatch then fails
                    // because items remain.
                    return FinishSegmentMatch(exp, cframe, env, globals);
                }
                _s.setEnd(exp);
            }
            return FinishSegmentMatch(exp, cframe, env, globals);
        }
        
        public Flowable CheckSegmentAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Succeeds only when the list is exhausted, so trailing items that are not modifiers make
        /// the whole match fail.
        /// </summary>
        public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// TRUE only when IsString applied to VarName is not FALSE and MatchFirstInput is FALSE,
        /// meaning VarName holds no SeparatorChar. A name with the separator, or one IsString
        /// rejects, gives FALSE.
        /// </summary>
        public Flowable TestSegmentPresence(Environment env, Globals globals)
        {
            // Nested conditional: if IsString fails, FALSE; otherwise the inverse of
            // MatchFirstInput.
            return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(
                        (Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? MatchFirstInput(env, globals).
                        getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE : Globals.FALSE;
        }
        
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRestPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Gives TRUE when VarName is a StringAtom whose characters include SeparatorChar,
        /// otherwise FALSE. Only whether a first match exists is checked, so the lazily produced
        /// later matches are never forced.
        /// </summary>
        public Flowable MatchFirstInput(Environment env, Globals globals)
        {
            Sexp cl0 = env.lookupVariable(SymbolCatalog.VarName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-StringAtom value makes MatchStringInput return the empty stream, so this gives
            // FALSE.
            if ((_matchresult = MatchStringInput(cl0, _sframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                _matchresult = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchStringInput(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchStringLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches the character list for SeparatorChar. S1 is bound to the segment of characters
        /// before the current position. At the first separator the step result is interleaved with
        /// a promise (label 0) that continues the search from the next character. A list without a
        /// separator ends with MatchStringStep on nil, which gives the empty stream.
        /// </summary>
        public Flowable MatchStringLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _sframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
            
            SegmentAtom _s = new SegmentAtom(iseg, exp);
            // S1 goes into the frame passed to each step; _sframe, without S1, is what the promise
            // saves so that a resumed search binds a fresh S1.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, _s));
            while (exp != Compound.nil)
            {
                _matchresult = MatchStringStep(exp, cframe, env, globals);
                bool _mxb = _matchresult != KStream.theEmptyStream;
                if (_mxb)
                {
                    // Interleave lets later separator positions appear as further results without
                    // computing them now.
                    return _matchresult.interleave(new GenericPromise(this, 0, new Object[] {exp, iseg,
                                        _sframe, env, globals}));
                }
                // Both the cursor and the end of S1 move one character, so S1 always covers the
                // characters already scanned.
                exp = exp.cdr;
                _s.setEnd(exp);
            }
            return MatchStringStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current character equals SeparatorChar; the characters after it
        /// are then bound to S2.
        /// </summary>
        public Flowable MatchStringStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails on an empty list or on any character that is not the separator.
            if (!(exp == Compound.nil || !exp.car.equalp((Sexp)VisualBasicNameTable.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindStringSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 is a segment from exp to the end of the list, so it holds every character after the
        /// separator; the iseg parameter is not read.
        /// </summary>
        public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The element after Pres must be an IdMarker term.
        /// </summary>
        public Flowable MatchRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdMarker)) != null)
            {
                return BindPatternHead(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindPatternHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // IdMarker must have exactly one argument, which is bound to VarName; zero or two
            // arguments fail.
            bool _mxb = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!_mxb)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Resume points for the segment and string loops. arg is the frame or value produced by
        /// the previous step, and state holds the loop variables captured when that step was
        /// suspended.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _f = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult;
            bool _mxb;
            
            switch (label) {
                // Restarts MatchSegmentLoop with the remaining items and the original segment
                // start, under the frame produced by the type check.
                case 5:
                    _f = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2],
                            (Globals)state[3]);
                    break;
                case 4:
                    _f = BindSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    _f = MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2],
                            (Globals)state[3]);
                    break;
                case 2:
                    // Adjoins the frame that bound VarName to the saved environment so that
                    // TestSegmentPresence can look VarName up.
                    _matchresult = TestSegmentPresence(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    _mxb = _matchresult != KStream.theEmptyStream;
                    if (_mxb)
                    {
                        _mxb = _matchresult.isSingletonStream();
                        if (_mxb)
                        {
                            // A single non-FALSE result keeps the frame, while FALSE drops it.
                            _mxb = _matchresult != Globals.FALSE;
                            if (_mxb)
                            {
                                return arg;
                            }
                            else
                            {
                                _f = KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            // For a multi-result test, label 1 maps each value back to the saved
                            // frame.
                            return _matchresult.flatmap(new GenericInternalFunction(this, 1, new Object[] {
                                            arg}));
                        }
                    }
                    else
                    {
                        _f = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    _mxb = arg == Globals.FALSE;
                    if (!_mxb)
                    {
                        // Label 1 returns the captured frame for any value other than
                        // FALSE, not just the current element.
                        _f = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Resumes the separator search one character past the saved position, with the
                    // same S1 start and the frame saved without S1.
                    _f = MatchStringLoop((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2],
                            (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return _f;
        }
    }
}

}
