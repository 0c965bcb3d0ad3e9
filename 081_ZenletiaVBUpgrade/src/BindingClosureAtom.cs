/*
 * Implements small closures whose body is chosen by closureid: apply checks the argument list
 * against the arity that id expects, adjoins a frame binding the arguments to env, and evaluates
 * the body against that extended environment. Ids 0 and 2 take no arguments and yield nil, id 3
 * returns its single argument, and id 1 returns the second of two. A mismatched argument list goes
 * to a shared fallback.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade {

            
[Serializable]
public class BindingClosureAtom :ClosureAtom {
	
    /// <summary>
    /// Selects the body apply runs; only 0 to 3 have a case, and any other value makes apply return
    /// null.
    /// </summary>
    public int closureid = 0;
        
    public BindingClosureAtom(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }
	
        
    /// <summary>
    /// A binder returns KStream.theEmptyStream on a mismatch, and otherwise its head is cast to the
    /// Frame adjoined to env. A matched zero-argument case leaves discrim0 null, so only a failed
    /// match reaches the fallback below.
    /// </summary>
    override public Flowable apply(Compound args, Flowable exp, Globals globals)	
    {
        Flowable tmpRetVal = null;
		
        Flowable discrim0 = null;
        switch (closureid)
        {
            case 3:
                discrim0 = BindFirstArgument(args, env, globals);
                if (discrim0 != KStream.theEmptyStream)
                {
                    tmpRetVal = LookupFirstValue(env.adjoin((Frame) discrim0.getHead()), globals);
                }
                break;
            case 2:
                if (args == Compound.nil)
                {
                    Frame frame = PairFrame.nil;
                    tmpRetVal = ProduceNilResult(env.adjoin(frame), globals);
                }
                else
                {
                    discrim0 = KStream.theEmptyStream;
                }
                break;
            case 1:
                discrim0 = BindTwoArguments(args, env, globals);
                if (discrim0 != KStream.theEmptyStream)
                {
                    tmpRetVal = LookupSecondValue(env.adjoin((Frame) discrim0.getHead()), globals);
                }
                break;
            case 0:
                if (args == Compound.nil)
                {
                    Frame frame = PairFrame.nil;
                    tmpRetVal = ProduceNilList(env.adjoin(frame), globals);
                }
                else
                {
                    discrim0 = KStream.theEmptyStream;
                }
                break;
        }
        // On a failed match, a CallXOperator call yields the empty stream, a symbol expression is
        // returned unchanged, and any other expression raises OutOfTheLanguageException.
        if (discrim0 == KStream.theEmptyStream)
        {
            if (exp == KnownSymbols.CallXOperator)
            {
                tmpRetVal = KStream.theEmptyStream;
            }
            else
            {
                if (exp is SymbolAtom)
                {
                    tmpRetVal = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return tmpRetVal;
    }
        
    /// <summary>
    /// Accepts exactly one argument: nil (no arguments) or a non-nil cdr (two or more) yields the
    /// empty stream; for (x) the frame binds Result to x.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)	
    {
        
        Frame frame = PairFrame.nil;
        
        if (exp == Compound.nil || (exp.cdr != Compound.nil))
        {
            return KStream.theEmptyStream;
        }
        frame = frame.addBinding(new Binding(KnownSymbols.Result, exp.car));
        return frame;
    }
        
    /// <summary>
    /// Reads Result back from the adjoined frame, so case 3 returns its argument unchanged.
    /// </summary>
    public Flowable LookupFirstValue(Environment env, Globals globals)	
    {
        return env.lookupVariable(KnownSymbols.Result);
    }
        
    public Flowable ProduceNilResult(Environment env, Globals globals)	
    {
        return Compound.nil;
    }
        
    /// <summary>
    /// Accepts exactly two arguments; for (a b) the frame holds SourceFiles=a and SharedFiles=b,
    /// and any other length yields the empty stream.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)	
    {
        
        Frame frame = PairFrame.nil;
        if (exp.Length() == 2)
        {
            frame = frame.addBinding(new Binding(KnownSymbols.SourceFiles, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KnownSymbols.SharedFiles, exp.car));
            exp = exp.cdr;
        }
        else
            {
                return KStream.theEmptyStream;
            }
        return frame;
    }
        
    public Flowable LookupSecondValue(Environment env, Globals globals)	
    {
        // Only SharedFiles is read, so case 1 yields its second argument.
        return env.lookupVariable(KnownSymbols.SharedFiles);
    }
        
    public Flowable ProduceNilList(Environment env, Globals globals)	
    {
        return Compound.nil;
    }

    /// <summary>
    /// Keeps closureid and rebinds to the given env; the constructor ignores globals, so null is
    /// passed.
    /// </summary>
    override public ClosureAtom getcopy(Environment env)
    {
        return new BindingClosureAtom(closureid, env, null);
    }
    
} //End of BindingClosureAtom

} // end of namespace Zenletia.VBUpgrade
