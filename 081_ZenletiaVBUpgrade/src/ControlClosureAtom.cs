/*
 * Drives the typing of one file group through closures selected by closureid, with apply binding
 * arguments and dispatching as BindingClosureAtom does. Id 0 takes the group and, when GenerateAsp
 * or else LocalTypingMode is non-false, applies TryCatch to closures 1 and 3. Id 1 runs the main
 * sequence when Typer is not null: set the current file name, load the user skeleton, set IsTyping
 * TRUE, type the group, and possibly merge user globals and types into permanent tables. Id 3 logs
 * a typing error and resets the typer; id 2 applies GetFileName; id 4 yields nil.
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
public class ControlClosureAtom :ClosureAtom {
	
    public Flowable YieldNil(Environment env, Globals globals)
    {
        return Compound.nil;
    }
        
    /// <summary>
    /// Accepts exactly one argument and binds it to FileGroupKeyword; zero or several arguments
    /// yield the empty stream.
    /// </summary>
    public Flowable BindConditionArgument(Compound exp , Environment env , Globals globals) {
	
        Frame frame = PairFrame.nil;
	if (exp == Compound.nil || (exp.cdr != Compound.nil))
        {
            return KStream.theEmptyStream;
        }
        frame = frame.addBinding(new Binding(KnownSymbols.FileGroupKeyword, exp.car));
        return frame;
    }
        
    public Flowable EvaluateConditionalBranch(Environment env, Globals globals)	
    {
        // GenerateAsp is flatmapped through call label 1: a non-false value passes through, while
        // FALSE is replaced by LocalTypingMode flatmapped through label 0. If that head is FALSE
        // the result is nil; otherwise TryCatch gets a two-element list of closure 1 (no
        // arguments) and closure 3 (two arguments).
        return ((env.lookupVariable(KnownSymbols.GenerateAsp))).flatmap(new GenericInternalFunction(this, 1, new Object[] { env, globals })).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(KnownSymbols.TryCatch).apply(new ControlClosureAtom(1, env, globals).crossCons(new ControlClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
    }
        
        
    /// <summary>
    /// Throws if the value is still symbolic; a non-false value is returned as is, and FALSE defers
    /// to LocalTypingMode, e.g. GenerateAsp FALSE with LocalTypingMode TRUE gives TRUE.
    /// </summary>
    public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals)
    {
        if (arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            Flowable discrim0 = env.lookupVariable(KnownSymbols.LocalTypingMode);
            ControlClosureAtom closure1 = this;
            int discrim1 = 0;
            Object[] tmpVar0 = new Object[2];
            tmpVar0[0] = env;
            tmpVar0[1] = globals;
            return discrim0.flatmap(new GenericInternalFunction(closure1, discrim1, tmpVar0));
        }
        return arg;
    }
        
    /// <summary>
    /// Second stage of the condition: rejects a symbolic value and otherwise returns the value
    /// itself, FALSE included.
    /// </summary>
    public Flowable ReduceIfFalse(Sexp arg, Environment env, Globals globals)
    {
        if (arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            return Globals.FALSE;
        }
        return arg;
    }

    /// <summary>
    /// Binds exactly two arguments to ExceptionMessage and StackTrace; any other length yields the
    /// empty stream.
    /// </summary>
    public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
    {
        
        Frame frame = PairFrame.nil;
        if (exp.Length() == 2)
        {
            frame = frame.addBinding(new Binding(KnownSymbols.ExceptionMessage, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KnownSymbols.StackTrace, exp.car));
            exp = exp.cdr;
        }
        else
            {
                return KStream.theEmptyStream;
            }
        return frame;
    }

    /// <summary>
    /// Picks the body apply runs; ids 0 to 4 have cases, and others make apply return null.
    /// </summary>
    public int closureid = 0;
        
    public ControlClosureAtom(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }
	
    /// <summary>
    /// Continuation entry for GenericInternalFunction: state carries the Environment at index 0 and
    /// Globals at index 1, as built in EvaluateConditionalBranch and ReduceIfTrue. Labels other
    /// than 0 and 1 return null.
    /// </summary>
    override public Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Flowable tmpRetVal = null;
        switch (label)
        {
            case 1:
                tmpRetVal = ReduceIfTrue(arg, ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 0:
                tmpRetVal = ReduceIfFalse(arg, ((Environment)state[0]), ((Globals)state[1]));
                break;
        }
        return tmpRetVal;
    }
        
        
    override public Flowable apply(Compound args, Flowable exp, Globals globals)	
    {
        Flowable tmpRetVal = null;
		
        Flowable discrim0 = null;
        switch (closureid)
        {
            case 3:
                discrim0 = BindPairArguments(args, env, globals);
                if (discrim0 != KStream.theEmptyStream)
                {
                    tmpRetVal = RunSetup(env.adjoin((Frame) discrim0.getHead()), globals);
                }
                break;
            case 2:
                discrim0 = BindSingleSlot(args, env, globals);
                if (discrim0 != KStream.theEmptyStream)
                {
                    tmpRetVal = ApplyBoundSlot(env.adjoin((Frame) discrim0.getHead()), globals);
                }
                break;
            case 1:
                if (args == Compound.nil)
                {
                    Frame frame = PairFrame.nil;
                    tmpRetVal = RunIfNotBound(env.adjoin(frame), globals);
                }
                else
                {
                    discrim0 = KStream.theEmptyStream;
                }
                break;
            case 4:
                if (args == Compound.nil)
                {
                    Frame frame = PairFrame.nil;
                    tmpRetVal = YieldNil(env.adjoin(frame), globals);
                }
                else
                {
                    discrim0 = KStream.theEmptyStream;
                }
                break;
            case 0:
                discrim0 = BindConditionArgument(args, env, globals);
                if (discrim0 != KStream.theEmptyStream)
                {
                    tmpRetVal = EvaluateConditionalBranch(env.adjoin((Frame) discrim0.getHead()), globals);
                }
                break;
        }
        // Same fallback as BindingClosureAtom: CallXOperator gives the empty stream, a symbol is
        // returned unchanged, anything else raises OutOfTheLanguageException.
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
        
    public Flowable RunSetup(Environment env, Globals globals)	
    {
        return RunInitialization(env, globals);
    }
        
    public Flowable SetCurrentFile(Environment env, Globals globals)	
    {
        
        // Stores CurrentModuleName, unwrapped as a string, through Utils.setCurrentFileName;
        // RunMainLoop does this before any typing step.
        Utils.setCurrentFileName(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.CurrentModuleName)));
        return Compound.nil;
    }
        
    public Flowable ApplyBoundSlot(Environment env, Globals globals)	
    {
        // Applies GetFileName to the single argument bound as ExceptionVar; RunMainLoop maps
        // closure 2 over the file group this way.
        return env.lookupVariable(KnownSymbols.GetFileName).apply(env.lookupVariable(KnownSymbols.ExceptionVar).crossCons(Compound.nil), null, globals);
    }
        
    public Flowable RunIfNotBound(Environment env, Globals globals)	
    {
        Flowable discrim2;
        // NullPredicate is applied to Typer; a non-false answer sets discrim2 to FALSE, so the
        // method returns TRUE without running the main loop.
        if (env.lookupVariable(KnownSymbols.NullPredicate).apply((env.lookupVariable(KnownSymbols.Typer)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
        {
            discrim2 = Globals.FALSE;
        }
        else
            {
                discrim2 = Globals.TRUE;
            }
        if (discrim2.getHead() == Globals.FALSE)
        {
            return Globals.TRUE;
        }
        return RunMainLoop(env, globals);
    }
        
    /// <summary>
    /// Error path reached through closure 3: logs ErrorTypingFilePrefix joined with
    /// CurrentModuleName at VbLogLevelError, shows LogmErrorTypingFile for the module, clears
    /// IsTyping and calls CleanAndReinitTyper, forcing each result before the next step.
    /// </summary>
    public Flowable RunInitialization(Environment env, Globals globals)	
    {
        env.lookupVariable(KnownSymbols.Logmessage).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(((Sexp) MigrationConstants.ErrorTypingFilePrefix).crossCons(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(KnownSymbols.VbLogLevelError)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        env.lookupVariable(KnownSymbols.DisplayLog).apply(env.lookupVariable(KnownSymbols.LogmErrorTypingFile).crossCons(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        env.setVariable(KnownSymbols.IsTyping, Globals.FALSE).forceAllSolutions();
        env.lookupVariable(KnownSymbols.CleanAndReinitTyper).apply(Compound.nil, null, globals).forceAllSolutions();
        return Compound.nil;
    }
        
    public Flowable RunMainLoop(Environment env, Globals globals)	
    {
        SetCurrentFile(env, globals).forceAllSolutions();
        Flowable discrim0;
        // LoadUserSkeleton runs here only when GenerateAsp is non-false; it runs again,
        // unconditionally, after typing.
        if ((env.lookupVariable(KnownSymbols.GenerateAsp)).getHead() == Globals.FALSE)
        {
            discrim0 = Globals.TRUE;
        }
        else
            {
                discrim0 = env.lookupVariable(KnownSymbols.LoadUserSkeleton).apply(env.lookupVariable(KnownSymbols.FileGroupKeyword).crossCons(Compound.nil), null, globals);
            }
        (discrim0).forceAllSolutions();
        // IsTyping is TRUE while ToTypeFileGroup runs on Typer and the steps after it; the last
        // line resets it to FALSE, and RunInitialization does the same on the error path.
        env.setVariable(KnownSymbols.IsTyping, Globals.TRUE).forceAllSolutions();
        MUtils.the_sexecuting(KnownSymbols.ToTypeFileGroup, (env.lookupVariable(KnownSymbols.Typer))).apply((env.lookupVariable(KnownSymbols.FileGroupKeyword)).crossCons(Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(KnownSymbols.LoadUserSkeleton).apply((env.lookupVariable(KnownSymbols.FileGroupKeyword)).crossCons(Compound.nil), null, globals).forceAllSolutions();
        Flowable discrim1;
        // When Asp answers non-false, the file group is mapped through closure 2 (GetFileName) and
        // passed with GlobalUserModules to SomeIncludedPredicate; only a non-false answer there
        // runs RunFinalization.
        if (env.lookupVariable(KnownSymbols.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
        {
            discrim1 = env.lookupVariable(KnownSymbols.SomeIncludedPredicate).apply(env.lookupVariable(KnownSymbols.GlobalUserModules).crossCons((env.lookupVariable(KnownSymbols.MapSegment)).apply(new ControlClosureAtom(2, env, globals).crossCons((env.lookupVariable(KnownSymbols.FileGroupKeyword)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : RunFinalization(env, globals);
        }
        else
            {
                discrim1 = Globals.TRUE;
            }
        (discrim1).forceAllSolutions();
        return env.setVariable(KnownSymbols.IsTyping, Globals.FALSE);
    }
        
    public Flowable RunFinalization(Environment env, Globals globals)	
    {
        // UserGlobals is merged into UserGlobalsPermanent and forced first; the UserTypes merge
        // into UserTypesPermanent is returned unforced for the caller to force.
        env.lookupVariable(KnownSymbols.AppendHashtable).apply(env.lookupVariable(KnownSymbols.UserGlobalsPermanent).crossCons((env.lookupVariable(KnownSymbols.UserGlobals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        return env.lookupVariable(KnownSymbols.AppendHashtable).apply(env.lookupVariable(KnownSymbols.UserTypesPermanent).crossCons((env.lookupVariable(KnownSymbols.UserTypes)).crossCons(Compound.nil)), null, globals);
    }
        
    /// <summary>
    /// Accepts exactly one argument, bound to ExceptionVar; any other argument list yields the
    /// empty stream.
    /// </summary>
    public Flowable BindSingleSlot(Compound exp, Environment env, Globals globals)	
    {
        
        Frame frame = PairFrame.nil;
        
        if (exp == Compound.nil || (exp.cdr != Compound.nil))
        {
            return KStream.theEmptyStream;
        }
        frame = frame.addBinding(new Binding(KnownSymbols.ExceptionVar, exp.car));
        return frame;
    }

    /// <summary>
    /// Keeps closureid and rebinds to the given env; the constructor does not keep globals, so null
    /// is passed.
    /// </summary>
    override public ClosureAtom getcopy(Environment env)
    {
        return new ControlClosureAtom(closureid, env, null);
    }
    
} //End of ControlClosureAtom

} // end of namespace Zenletia.VBUpgrade
