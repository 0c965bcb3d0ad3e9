/*
 * Implements a four-clause callable whose clause is picked by closureid (0 to 3) each time apply
 * runs. Each clause accepts only a one-element argument list. Its BindHeadFrame method binds
 * XSymbol to that element in a new frame, and apply adjoins the frame to the closure's captured
 * environment before calling the matching ApplyStep. ApplyStep first runs the environment's EwiLog
 * procedure for its side effect, passing the clause label and a message. It then returns the
 * stream from applying IdKeyword to a cached one-element list holding the label. When the
 * arguments do not fit, apply falls back on its exp parameter instead.
 */
#pragma warning disable CS1591

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using System.Collections.Concurrent;
using MigrationConstants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq.MigrationConstants;

/// <summary>
/// Besides closureid, the state kept is what the base ClosureAtom stores from the constructor's env
/// argument.
/// </summary>
[Serializable]
public class AlternationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Returns a frame binding XSymbol to the sole argument, or KStream.theEmptyStream when the
    /// list is empty or longer; env and globals are not read. For args (a) the test sees a non-nil
    /// list with a nil tail and yields {XSymbol → a}; for () or (a b) it yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame = PairFrame.nil;
        // The negated test passes for exactly one element only, which lets apply learn whether
        // this clause matched by comparing the result with theEmptyStream.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            // The caller receives the frame returned by addBinding, built from the shared
            // PairFrame.nil start.
            _frame = _frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            
            return _frame;
        }
        else 
        return KStream.theEmptyStream;
        
    }
    /// <summary>
    /// Runs in the environment apply built from the captured one plus the XSymbol frame, though
    /// XSymbol itself is not looked up here; only EwiLog, UndeclaredConstantLog and IdKeyword are.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // EwiLog is applied to a list chained with crossCons: the value of UndeclaredConstantLog,
        // AlternationLabelThree and AlternationUpperMessage. forceAllSolutions makes that call run
        // fully now, and its results are dropped.
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AlternationLabelThree.crossCons(MigrationConstants.AlternationUpperMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        // The one-element label list is built on first use and stored in
        // MigrationConstants.AlternationLabelThreeList, so later calls reuse that Compound; the
        // stream IdKeyword returns is this clause's result.
        return _keyword.apply(MigrationConstants.AlternationLabelThreeList ?? (MigrationConstants.AlternationLabelThreeList = new Compound(MigrationConstants.AlternationLabelThree, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Same one-argument test and XSymbol binding as BindHeadFrameThree; only the ApplyStep that
    /// apply pairs it with differs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            _frame = _frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            
            return _frame;
        }
        else 
        return KStream.theEmptyStream;
        
    }
    /// <summary>
    /// Same log-then-IdKeyword shape as clause three and shares AlternationUpperMessage, but passes
    /// AlternationLabelTwo and caches AlternationLabelTwoList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AlternationLabelTwo.crossCons(MigrationConstants.AlternationUpperMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.AlternationLabelTwoList ?? (MigrationConstants.AlternationLabelTwoList = new Compound(MigrationConstants.AlternationLabelTwo, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Same one-element check as the other BindHeadFrame methods, used by apply for closureid 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            _frame = _frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            
            return _frame;
        }
        else 
        return KStream.theEmptyStream;
        
    }
    /// <summary>
    /// Switches to AlternationLowerMessage, so clauses one and zero log one message and clauses two
    /// and three log the other.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AlternationLabelOne.crossCons(MigrationConstants.AlternationLowerMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.AlternationLabelOneList ?? (MigrationConstants.AlternationLabelOneList = new Compound(MigrationConstants.AlternationLabelOne, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Same one-element check, used by apply for closureid 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            _frame = _frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            
            return _frame;
        }
        else 
        return KStream.theEmptyStream;
        
    }
    /// <summary>
    /// Logs AlternationLabelZero with AlternationLowerMessage, then returns IdKeyword applied to
    /// the lazily cached AlternationLabelZeroList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AlternationLabelZero.crossCons(MigrationConstants.AlternationLowerMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.AlternationLabelZeroList ?? (MigrationConstants.AlternationLabelZeroList = new Compound(MigrationConstants.AlternationLabelZero, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Selects the clause in apply; only values 0 to 3 have a case, and getcopy carries the value
    /// into each copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored; only env goes to the base class, and apply later reads
    /// it as the captured environment.
    /// </summary>
    public AlternationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// args is matched against the clause chosen by closureid, and exp matters only when that match
    /// fails. The bind result is tested again after the switch to choose between the clause result
    /// and the fallback.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _flow = null, _frameflow = null;
        bool _bc;
        switch (closureid)
        {
        
          case 3:
_frameflow = BindHeadFrameThree(args, env, globals);
           _bc = _frameflow == KStream.theEmptyStream;
           if (!_bc)
           {
           // The clause body sees the captured environment extended by the new frame; the head of
           // the returned flow is cast back to Frame so adjoin can take it.
           _flow = ApplyStepThree(env.adjoin(_frameflow.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
           }
           break;
        
          case 2:
_frameflow = BindHeadFrameTwo(args, env, globals);
           _bc = _frameflow == KStream.theEmptyStream;
           if (!_bc)
           {
           _flow = ApplyStepTwo(env.adjoin(_frameflow.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
           }
           break;
        
          case 1:
_frameflow = BindHeadFrameOne(args, env, globals);
           _bc = _frameflow == KStream.theEmptyStream;
           if (!_bc)
           {
           _flow = ApplyStepOne(env.adjoin(_frameflow.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
           }
           break;
        
          case 0:
_frameflow = BindHeadFrameZero(args, env, globals);
           _bc = _frameflow == KStream.theEmptyStream;
           if (!_bc)
           {
           _flow = ApplyStepZero(env.adjoin(_frameflow.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
           }
           break;
        
        
        }
        // An id outside 0 to 3 leaves _frameflow null, which is not theEmptyStream, so the
        // fallback is skipped and apply returns null.
        _bc = _frameflow != KStream.theEmptyStream;
        if (!_bc)
        {
        
        // After a failed match, an exp equal to CallXOperatorSymbol gives the empty stream,
        // meaning no result.
        _bc = exp != SymbolCatalog.CallXOperatorSymbol;
        if (!_bc)
        {
        
        _flow = KStream.theEmptyStream;
        }
        else
        {
        // Any other symbol is returned as the result itself; a non-symbol exp ends the call with
        // OutOfTheLanguageException.
        _bc = !(exp is SymbolAtom);
        if (!_bc)
        {
        
        _flow = exp;
        }
        else
        {
        
        throw new OutOfTheLanguageException(exp);
        }
        
        }
        }
        return _flow;
    }

    /// <summary>
    /// Rebuilds the closure over a new environment with the same closureid; the null globals has no
    /// effect because the constructor never reads it.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new AlternationClosure(closureid, env, null);
    }
}
#pragma warning restore CS1591
