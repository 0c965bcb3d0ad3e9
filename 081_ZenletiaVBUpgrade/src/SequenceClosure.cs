/*
 * Provides a four-clause callable whose clause index, closureid, is fixed at construction and
 * dispatched on in apply. A clause matches only a one-element argument list. The matching
 * BindHeadFrame returns a frame with XSymbol bound to that element, and apply adjoins it to the
 * captured environment and runs the paired ApplyStep. Each ApplyStep logs through the
 * environment's EwiLog procedure with a sequence label and message, then returns what IdKeyword
 * yields for a lazily cached list of that label. Failed matches fall back on the exp parameter:
 * empty stream, the symbol itself, or an exception.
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
/// Serializable state is closureid plus what ClosureAtom keeps from the env handed to base.
/// </summary>
[Serializable]
public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Produces a one-binding frame {XSymbol → element} for a list of exactly one element, else
    /// KStream.theEmptyStream. For (x) it binds x; for () or (x y) no frame is made, and apply
    /// moves to its fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame = PairFrame.nil;
        // Rejects nil and any list whose cdr is non-nil, so only length one passes; env and
        // globals are not consulted.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            // The returned frame is the one addBinding produced from PairFrame.nil.
            _frame = _frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            
            return _frame;
        }
        else 
        return KStream.theEmptyStream;
        
    }
    /// <summary>
    /// Expects the environment apply assembled, but reads only EwiLog, UndeclaredConstantLog and
    /// IdKeyword from it. Clause three is the only sequence clause that logs SequenceTailMessage.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The crossCons chain ending in Compound.nil forms the argument list
        // (UndeclaredConstantLog value, SequenceLabelThree, SequenceTailMessage); forcing all
        // solutions runs the log call to completion before returning, and its output is discarded.
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SequenceLabelThree.crossCons(MigrationConstants.SequenceTailMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        // SequenceLabelThreeList is created once on first call and reused after; applying
        // IdKeyword to it gives the stream returned to apply.
        return _keyword.apply(MigrationConstants.SequenceLabelThreeList ?? (MigrationConstants.SequenceLabelThreeList = new Compound(MigrationConstants.SequenceLabelThree, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Identical one-argument check, reached from apply when closureid is 2.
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
    /// Clauses two, one and zero all log SequenceMessage and differ only in the label passed and
    /// cached.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Logs SequenceLabelTwo with SequenceMessage and forces the log call fully before
        // continuing.
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SequenceLabelTwo.crossCons(MigrationConstants.SequenceMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.SequenceLabelTwoList ?? (MigrationConstants.SequenceLabelTwoList = new Compound(MigrationConstants.SequenceLabelTwo, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Identical one-argument check, reached when closureid is 1.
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
    /// Same sequence as clause two with SequenceLabelOne and its own cached list field.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SequenceLabelOne.crossCons(MigrationConstants.SequenceMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.SequenceLabelOneList ?? (MigrationConstants.SequenceLabelOneList = new Compound(MigrationConstants.SequenceLabelOne, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Identical one-argument check, reached when closureid is 0.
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
    /// Logs SequenceLabelZero with SequenceMessage, then returns IdKeyword's stream for the cached
    /// SequenceLabelZeroList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SequenceLabelZero.crossCons(MigrationConstants.SequenceMessage.crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
        return _keyword.apply(MigrationConstants.SequenceLabelZeroList ?? (MigrationConstants.SequenceLabelZeroList = new Compound(MigrationConstants.SequenceLabelZero, Compound.nil)), null, globals);
               
    }
    /// <summary>
    /// Chooses which BindHeadFrame/ApplyStep pair apply uses; cases exist for 0 through 3 only.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env is kept, through the base constructor; globals goes unused, which is why getcopy
    /// can pass null.
    /// </summary>
    public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Tries the clause selected by closureid on args and, if the bind gives the empty stream,
    /// decides the result from exp instead. A matched clause returns the ApplyStep stream
    /// unchanged.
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
           // Adjoining the frame onto the captured environment gives the clause body XSymbol bound
           // to the argument; getHead's value is cast to Frame for adjoin.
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
        // With an unlisted closureid, _frameflow stays null, so this test treats it as matched and
        // the method returns a null _flow.
        _bc = _frameflow != KStream.theEmptyStream;
        if (!_bc)
        {
        
        // A failed bind with exp equal to CallXOperatorSymbol produces the empty stream rather
        // than an error.
        _bc = exp != SymbolCatalog.CallXOperatorSymbol;
        if (!_bc)
        {
        
        _flow = KStream.theEmptyStream;
        }
        else
        {
        // A failed bind with any other SymbolAtom returns exp as the answer; anything that is not
        // a symbol raises OutOfTheLanguageException.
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
    /// Copies keep closureid but close over the given environment; the null globals is never read
    /// by the constructor.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new SequenceClosure(closureid, env, null);
    }
}
#pragma warning restore CS1591
