/*
 * Matches an argument list against one of four clause sets chosen by closureid, and on a match
 * evaluates that clause's body in the closure's environment extended with the new bindings.
 * Matching chains from a Dispatch step through functor checks to binding steps. Each step returns
 * the grown Frame, or KStream.theEmptyStream on failure. When exp is not CallXOperator, apply
 * evaluates the body with the head of the frames it gets back. When exp is CallXOperator, apply
 * flatmaps every frame through GenericInternalFunction objects, which re-enter call with a label
 * and saved state. Labels 0, 3 and 4 run bodies after adjoining a frame, while labels 1 and 2
 * continue matching lazily.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq { 
using System;
using System.Windows;
using System.Xml.Linq;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

using _NS_=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq;

using _KS_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using _ASH_=Zenletia.Kablok.Runtime.matcher.AMHelper;
using _WFE_=Zenletia.Kablok.Runtime.matcher.WfeHelper;
using _WH_=Zenletia.Kablok.Runtime.matcher.WfeHelper;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;
 

/// <summary>
/// Closure atom whose closureid picks the clause set tried in apply; getcopy keeps that id while
/// binding a new environment.
/// </summary>
[Serializable]
public class ClauseClosure: ClosureAtom
{
    /// <summary>
    /// Continuation entry for the GenericInternalFunction and GenericPromise objects built in this
    /// class. The label picks the step, and state holds the object array captured at creation, so
    /// each label's casts must match its creation site: 0 from apply case 0, 1 from
    /// InterleaveWithPromise, 2 from InterleaveWithRest, 3 from apply case 1, 4 from apply case 3.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) {
        Flowable _result_ = null;
        switch(label) {
            case 0: {
                // arg is a stream of frames; only its head frame is adjoined to the closure's env,
                // and the result is stored in InternalFunction.addjoinresult before being passed
                // as the body's environment.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 _result_ = BuildJoinQueryAlt(InternalFunction.addjoinresult,(Globals)state[0]); break;
            }
            case 1: {
                // The promise from InterleaveWithPromise lands here and tests the second accepted
                // name, RdoColumnsName, against the expression and frame captured when the promise
                // was made.
                _result_ = CheckEqualsTrue((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
            }
            case 2: {
                // Resumes after the Dot part of a Bang form matched: state[0] holds the remaining
                // Bang arguments and arg is one frame from that match, which DispatchThirdClause
                // extends.
                _result_ = DispatchThirdClause((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
            }
            case 3: {
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 _result_ = BuildJoinQuery(InternalFunction.addjoinresult,(Globals)state[0]); break;
            }
            case 4: {
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
 _result_ = RunPairedQuery(InternalFunction.addjoinresult,(Globals)state[0]); break;
            }
        }
        return _result_;
    }
    /// <summary>
    /// Clause set 3 matcher: args must be a one-element list whose element is an AmpersandDotWith
    /// form with exactly one argument, which AddSingleBinding binds to Item in a fresh frame.
    /// </summary>
    public Flowable DispatchFirstClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        // The negated test passes only for a list of exactly one element: for (a), exp is not nil
        // and exp.cdr is nil, so it passes; () and (a b) both fall through to the empty stream.
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchFunctorClause(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Body of clause set 3: pops a value into StackWithValue, passes it to
    /// GetRecordsetRefFromFields to define ReturnValue, then pushes StackWithValue back. Each
    /// result is forced with forceAllSolutions before the next lookup reads the variable it
    /// defined.
    /// </summary>
    public Flowable RunPairedQuery(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(SymbolNames.StackWithValue,env.lookupVariable(SymbolNames.PopFromWithExpressionStack).apply(Compound.nil,null,globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolNames.ReturnValue,env.lookupVariable(SymbolNames.GetRecordsetRefFromFields).apply(env.lookupVariable(SymbolNames.StackWithValue).crossCons(Compound.nil),null,globals))).forceAllSolutions();
        env.lookupVariable(SymbolNames.PushInWithExpressionStack).apply(env.lookupVariable(SymbolNames.StackWithValue).crossCons(Compound.nil),null,globals).forceAllSolutions();
        // The value defined by the second step, after the push has already run.
        return env.lookupVariable(SymbolNames.ReturnValue);
    }
    /// <summary>
    /// Clause set 2 matcher: any one-element args list matches, binding its element to X;
    /// ReturnNilList then yields Compound.nil regardless of the binding.
    /// </summary>
    public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolNames.X,(Flowable)exp.car)); return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // exp is replaced by the check's result; when non-null it is a Compound whose cdr holds
        // the form's arguments, and a functor mismatch gives the empty stream.
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.AmpersandDotWith))!=null) {
            return AddSingleBinding(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolNames.Item,(Flowable)exp.car)); return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable ReturnNilList(Environment env, Globals globals) {
        return Compound.nil;
    }
    /// <summary>
    /// Clause set 1 matcher: args must be one Bang form, whose arguments InterleaveWithRest matches
    /// into a stream of frames rather than a single frame.
    /// </summary>
    public Flowable DispatchSecondClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchSecondFunctor(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Bang))!=null) {
            return InterleaveWithRest(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Yields the frame when the Id argument equals FieldsMemberName, interleaved with a deferred
    /// label 1 check for RdoColumnsName; bcframe keeps the entry frame for that promise. If exp
    /// equals neither name, both branches are empty and no frame survives.
    /// </summary>
    public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame bcframe = cframe;
        Flowable joinresult = null;
        joinresult = CheckEqualsAlt(exp,cframe,env,globals);
        return joinresult.interleave(new GenericPromise(this,1,new object[]{exp,bcframe,env,globals}));
    }
    public Flowable CheckEqualsTrue(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if(!exp.equalp(TypeNameRegistry.RdoColumnsName)) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable CheckEqualsAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if(!exp.equalp(TypeNameRegistry.FieldsMemberName)) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Body of clause set 1: applies ToRes to Rs, then ValinArray to that result and
    /// ColumnReference; both variables are read from the adjoined frame, so env must hold a frame
    /// built by the matcher.
    /// </summary>
    public Flowable BuildJoinQuery(Environment env, Globals globals) {
        return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// The first Bang argument must be a Dot form; each frame it yields goes through label 2 with
    /// the remaining Bang arguments exp.cdr, which must be a single Id form.
    /// </summary>
    public Flowable InterleaveWithRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp!=Compound.nil) {
            Flowable joinresult = MatchFourthFunctor(exp.car,cframe,env,globals);
            return joinresult.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Dot))!=null) {
            return BindTypedPair(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dot arguments: the first must pass AMHelper.isType for RecordsetRef and is bound to Rs; the
    /// rest must be exactly one Id form, whose argument is only compared against the two names, not
    /// bound.
    /// </summary>
    public Flowable BindTypedPair(Compound exp, Frame cframe, Environment env, Globals globals) {
        {
            if(exp!=Compound.nil && AMHelper.isType(SymbolNames.RecordsetRef,exp.car,env,globals)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.Rs,(Flowable)exp.car));
            } else {
                return KStream.theEmptyStream;
            }
            // Drops the element just bound to Rs so the single-element test below applies to what
            // follows it.
            exp = exp.cdr;
        }
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchFifthFunctor(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable DispatchThirdClause(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchThirdFunctor(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Id))!=null) {
            return AddThirdBinding(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the single Id argument to ColumnReference, which BuildJoinQuery reads.
    /// </summary>
    public Flowable AddThirdBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference,(Flowable)exp.car)); return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Id))!=null) {
            return DispatchFifthArg(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable DispatchFifthArg(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return InterleaveWithPromise(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause set 0 matcher: one Bang form whose arguments are a RecordsetRef value, bound to Rs,
    /// followed by exactly one Id form whose argument is bound to ColumnReference. Unlike clause
    /// set 1 there is no Dot wrapper and no name check, and a single frame is returned.
    /// </summary>
    public Flowable DispatchSixthClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchSixthFunctor(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Bang))!=null) {
            return BindTypedPairAlt(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable BindTypedPairAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
        {
            if(exp!=Compound.nil && AMHelper.isType(SymbolNames.RecordsetRef,exp.car,env,globals)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.Rs,(Flowable)exp.car));
            } else {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
        }
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            return MatchSeventhFunctor(exp.car,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Id))!=null) {
            return AddSixthBinding(((Compound)exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable AddSixthBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference,(Flowable)exp.car)); return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same call sequence as BuildJoinQuery, evaluated for clause set 0.
    /// </summary>
    public Flowable BuildJoinQueryAlt(Environment env, Globals globals) {
        return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil)),null,globals);
    }

    /// <summary>
    /// Set at construction; selects the clause set in apply and is the only state carried over by
    /// getcopy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored.
    /// </summary>
    public ClauseClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// frames holds the matcher's result: a Frame or stream on success, theEmptyStream on failure.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable _result_ = null;
        Flowable frames = null;
        switch(closureid) {
            case 0: {
                frames = DispatchSixthClause(args,env,globals);
                // Compared by reference with the shared empty-stream instance that every failing
                // matcher returns.
                if(frames!=KStream.theEmptyStream) {
                    if(exp!=SymbolNames.CallXOperator) {
                        _result_ = BuildJoinQueryAlt(env.adjoin((Frame)frames.getHead()),globals);
                    } else {
                        _result_ = frames.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
                    }
                }
                break;
            }
            case 1: {
                frames = DispatchSecondClause(args,env,globals);
                if(frames!=KStream.theEmptyStream) {
                    if(exp!=SymbolNames.CallXOperator) {
                        _result_ = BuildJoinQuery(env.adjoin((Frame)frames.getHead()),globals);
                    } else {
                        _result_ = frames.flatmap(new GenericInternalFunction(this,3,new object[]{globals}));
                    }
                }
                break;
            }
            case 2: {
                frames = BuildSingleFrame(args,env,globals);
                if(frames!=KStream.theEmptyStream) {
                    _result_ = ReturnNilList(env.adjoin((Frame)frames.getHead()),globals);
                }
                break;
            }
            case 3: {
                frames = DispatchFirstClause(args,env,globals);
                if(frames!=KStream.theEmptyStream) {
                    if(exp!=SymbolNames.CallXOperator) {
                        _result_ = RunPairedQuery(env.adjoin((Frame)frames.getHead()),globals);
                    } else {
                        _result_ = frames.flatmap(new GenericInternalFunction(this,4,new object[]{globals}));
                    }
                }
                break;
            }
        }
        // No match: with CallXOperator an empty stream means no solutions, a SymbolAtom exp is
        // returned unchanged, and any other exp throws OutOfTheLanguageException.
        if(frames==KStream.theEmptyStream) {
            if(exp==SymbolNames.CallXOperator) {
                _result_ = KStream.theEmptyStream;
            } else if(exp is SymbolAtom) {
                _result_ = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return _result_;
    }

    /// <summary>
    /// Builds a closure with the same closureid over env; null is passed for globals since the
    /// constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new ClauseClosure(closureid,env,null);
    }
}}
