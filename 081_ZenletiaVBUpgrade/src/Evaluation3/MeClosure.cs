/*
 * Supplies the runtime methods for the AmpMe form. MeTypeConstructor installs MeClosure instances
 * as the SetType, GetType, GetStr and ToRes methods of an environment, and IdentifierClosure
 * carries a parallel method set. Each closure stores a numeric id, and apply switches on it: it
 * checks the argument list first, then runs the chosen body in the closure's environment extended
 * with the frame that check produced. When the check fails, apply returns the empty stream for a
 * CallXOperator call, echoes a symbol expression, or throws. Bodies share state only through
 * environment variables such as TypeSymbol, NewType, CurrentExpression and IsMigratingWebclass.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Evaluation3
{
/// <summary>
/// A closure whose behaviour is chosen by closureid: 0 sets the type, 1 gets the type, 2 returns
/// the Me keyword constant and 3 converts to a result. The id must agree with the method name it is
/// registered under in MeTypeConstructor.execbody, because apply has no other way to know which
/// method was called.
/// </summary>
[Serializable]
public class MeClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Selects the body in apply, and getcopy carries it over unchanged so a copy keeps the same
    /// behaviour.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only the environment reaches the base closure.
    /// </summary>
    public MeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
    {
        this.closureid = cid;
    }
    /// <summary>
    /// fenvResult holds the outcome of the argument match. The empty stream means no match;
    /// anything else is a stream whose head is the binding frame. For example, SetType called with
    /// (X) gets a frame binding NewType to X and returns what SetTypeBody returns. Called with ()
    /// or (X Y), it reaches the fallback after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable fenvResult = null;
        switch (this.closureid)
        {
            // SetType takes exactly one argument, and the body reads it as NewType from the
            // adjoined frame.
            case 0:
                fenvResult = MatchSetTypeArgs(args,this.env,globals);
                if (fenvResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = SetTypeBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                break;
            // Cases 1 to 3 take no arguments. PairFrame.nil is adjoined so each body runs in the
            // same shape of environment as the one-argument case.
            case 1:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = GetTypeBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    // Any argument at all turns the call into a non-match, which is handled after
                    // the switch.
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = GetStrBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 3:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = ToResBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        // Fallback for a failed argument match. A CallXOperator call gets the empty stream, a bare
        // symbol expression is returned unchanged, and any other expression raises
        // OutOfTheLanguageException.
        if (fenvResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == WellKnownSymbols.CallXOperator)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
            {
                result = exp;
            }
            else 
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }

    /// <summary>
    /// Rebinds the same body to another environment. Passing null for globals has no effect,
    /// because the constructor ignores that argument.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new MeClosure(this.closureid, env, null);
    }
    
    /// <summary>
    /// A matcher that accepts any expression and records it under Expr in the current frame, so it
    /// never fails.
    /// </summary>
    [Serializable]
    public class ExprMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
    private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
    public ExprMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
    {
        this.env = e;
    }
    
    
    /// <summary>
    /// addBinding returns the extended frame, which is reassigned and handed back as the match
    /// result.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Expr, exp));
        return cframe;
    }

    }

    /// <summary>
    /// A matcher that succeeds only for an AmpMe form with no arguments, and leaves the frame as it
    /// was.
    /// </summary>
    [Serializable]
    public class AmpMeMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
    private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
    public AmpMeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
    {
        this.env = e;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A non-null result from wfeFunctorCheckExpression is taken to mean that exp carries the
        // AmpMe functor. That result is then treated as a compound whose cdr holds the arguments.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpMe)) != null)
        {
            return MatchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else 
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only the empty argument list and returns the incoming frame untouched. A form with
    /// one or more arguments yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else 
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Entry point from the matcher framework, which delegates to the functor check.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFunctor(exp, cframe, env, globals);
    }

    }

    /// <summary>
    /// ToRes. When IsMigratingWebclass is bound to Globals.FALSE, compared by reference, the result
    /// is ThisKeyword called with no arguments. Any other value takes the web-class path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(WellKnownSymbols.IsMigratingWebclass).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
        {
            return env.lookupVariable(WellKnownSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else 
        {
            return ToResForWebclass(env, globals);
        }
    }
    /// <summary>
    /// Matches CurrentExpression in two steps. If the AmpMe and Expr pattern matches, the result
    /// comes from ThisKeyword. Otherwise the catch-all match leads to IdKeyword, called with the
    /// web class name.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResForWebclass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The expression being converted comes from the environment, not from the arguments, so
        // CurrentExpression must be bound before ToRes runs.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(WellKnownSymbols.CurrentExpression).getHead();
        
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpVar = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // MatchSchArgs tries the matcher list, AmpMeMatcher then ExprMatcher, against exp,
        // starting from an empty frame. flatmap then passes each candidate frame through a
        // SchMatcherInternalFunction built from the same list under the Sch symbol. The result is
        // kept in tmpVar so its frame can be adjoined below.
        if (((tmpVar =  new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmpMeMatcher(env), new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ExprMatcher(env), null)), exp, fenv, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(WellKnownSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmpMeMatcher(env), new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ExprMatcher(env), null)), exp, env)))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            // Only the head frame is used; any later solutions in the stream are ignored.
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpVar.getHead()));
            return env.lookupVariable(WellKnownSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else if (((tmpVar = MatchElse(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpVar.getHead()));
            // The argument list is built once and stored in the static PlaceholderCompound01.
            // Later calls reuse the same one-element list holding WebClassName for as long as the
            // field stays non-null.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = VbNameTable.PlaceholderCompound01;
            if (idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.WebClassName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbNameTable.PlaceholderCompound01 = idArgs;
            }
            // IdKeyword is looked up in the environment extended with the Else frame.
            return env.lookupVariable(WellKnownSymbols.IdKeyword).apply(idArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else 
        {
            // Reached only when MatchElse yields the empty stream. The exception carries
            // MatchCaseName, not the expression.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbNameTable.MatchCaseName);
        }
    }
    /// <summary>
    /// Catch-all case: binds the whole expression under Else in the given frame and returns that
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Else, expr));
        return cframe;
    }

    /// <summary>
    /// GetStr ignores its environment and returns the VbNameTable.MeKeyword value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return VbNameTable.MeKeyword;
    }
    /// <summary>
    /// GetType calls AmpType with a one-element argument list holding the current CurrentModuleName
    /// value. crossCons onto Compound.nil builds that list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(WellKnownSymbols.AmpType).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
    }
    /// <summary>
    /// Succeeds only for exactly one argument. The ternary tests "empty or more than one" and is
    /// then negated. For () it gives true, negated to false. For (X) the cdr is nil, so false,
    /// negated to true. For (X Y) it gives true, negated to false. On success the frame binds
    /// NewType to that argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            fenv = fenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NewType, exp.car));
            return fenv;
        }
        else 
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Overwrites TypeSymbol with the NewType value found in the frame adjoined by apply, and
    /// returns what setVariable returns. MeTypeConstructor.execbody defines TypeSymbol in the
    /// environment these closures are created with.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.setVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.NewType));
    }

}

/// <summary>
/// Type constructor for the AmpMe form. It defines itself under VbIdentifier when created, installs
/// the Me method closures into an environment, and matches only an empty argument list.
/// </summary>
[Serializable]
public class MeTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
    /// <summary>
    /// Creates a constructor over env and defines it under functor. The constructor also defines
    /// itself under VbIdentifier in the same env.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.defineVariable(functor, new Zenletia.VBUpgrade.Evaluation3.MeTypeConstructor(env, globals));
    }
    /// <summary>
    /// The methods are installed only while the environment is not yet initialized. TypeSymbol,
    /// however, is defined as MinusOneValue on every run, so each execution starts from that type
    /// value.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!env.IsInitialized())
        {
            // Each id must match its case in MeClosure.apply: 0 SetType, 1 GetType, 2 GetStr, 3
            // ToRes.
            env.defineMethod(WellKnownSymbols.SetType, new Zenletia.VBUpgrade.Evaluation3.MeClosure(0, env, globals));
            env.defineMethod(WellKnownSymbols.GetType, new Zenletia.VBUpgrade.Evaluation3.MeClosure(1, env, globals));
            env.defineMethod(WellKnownSymbols.GetStr, new Zenletia.VBUpgrade.Evaluation3.MeClosure(2, env, globals));
            env.defineMethod(WellKnownSymbols.ToRes, new Zenletia.VBUpgrade.Evaluation3.MeClosure(3, env, globals));
            // ToRes gets a second implementation, MatchClosure with id 0, registered after
            // MeClosure 3 on the same symbol.
            env.defineMethod(WellKnownSymbols.ToRes, new Zenletia.VBUpgrade.Evaluation3.MatchClosure(0, env, globals));
        }
        env.defineVariable(WellKnownSymbols.TypeSymbol, Zenletia.VBUpgrade.Evaluation3.VbNameTable.MinusOneValue);
    }

    /// <summary>
    /// An empty argument list yields an empty frame; any other list yields the empty stream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return fenv;
        }
        else 
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// AmpMe is passed to the base as the functor, and type is set to VbIdentifier. Construction
    /// has a side effect: the new instance is defined under VbIdentifier in e.
    /// </summary>
    public MeTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(WellKnownSymbols.AmpMe)
    {
        this.env = e;
        this.globals = g;
        this.type = WellKnownSymbols.VbIdentifier;
        e.defineVariable(WellKnownSymbols.VbIdentifier, this);
    }
    
}

/// <summary>
/// Works like MeClosure, with the same dispatch and argument rules. Id 0 sets the type, 1 builds
/// CloneDot, 2 gets the type from the symbol table, and 3 converts to a result through a clone.
/// </summary>
[Serializable]
public class IdentifierClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public int closureid = 0;
    public IdentifierClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
    {
        this.closureid = cid;
    }
    /// <summary>
    /// Uses the same protocol as MeClosure.apply. An empty-stream fenvResult means the arguments
    /// did not match and leads to the CallXOperator or symbol fallback after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable fenvResult = null;
        switch (this.closureid)
        {
            case 0:
                fenvResult = MatchSetTypeArgs(args,this.env,globals);
                if (fenvResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = SetTypeBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                break;
            // CloneDot accepts no arguments; any argument gives a non-match.
            case 1:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = CloneDotBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = GetTypeBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 3:
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = ToResBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fenvResult.getHead())),globals);
                }
                else
                {
                    fenvResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        // Non-match handling, identical to MeClosure.apply.
        if (fenvResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == WellKnownSymbols.CallXOperator)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
            {
                result = exp;
            }
            else 
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }

    /// <summary>
    /// Keeps closureid and rebinds to env; the null globals is ignored by the constructor.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new IdentifierClosure(this.closureid, env, null);
    }
    
    /// <summary>
    /// ToRes builds a clone with CloneToDot, stores it as TempDot, then calls ResArrow with the
    /// one-element list holding TempDot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The stream returned by the definition is forced here, before the next line looks up
        // TempDot.
        env.defineVariable(WellKnownSymbols.TempDot, env.lookupVariable(WellKnownSymbols.CloneToDot).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).forceAllSolutions();
        return env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.TempDot).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
    }
    /// <summary>
    /// GetType asks the symbol table for the type of Ident. When WithExpressionStack is not empty,
    /// Ident is first combined with that stack's first element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // IsEmptySegment is applied to the one-element list holding WithExpressionStack. Any
        // result other than Globals.FALSE counts as empty, and Ident is then passed on its own.
        if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.WithExpressionStack).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Ident).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
        else 
        {
            // Non-empty stack: the stack's first element and Ident go as a two-element list to
            // AmpDot. AmpDot's result becomes the single argument to GetType on the symbol table.
            // For example, with stack head S and Ident I, AmpDot receives (S I).
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(WellKnownSymbols.Ident).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }
    }
    /// <summary>
    /// Builds CloneDot as AmpDot over the pair of AmpWithJoker applied to the first stack element,
    /// and Ident. It then copies the InsideCall, IsRefParam and IsOutParam values onto CloneDot
    /// through its setter methods, and returns CloneDot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloneDotBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // CloneDot must be defined and forced before the three setter calls below, because each of
        // them looks it up.
        env.defineVariable(WellKnownSymbols.CloneDot, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.AmpWithJoker).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(WellKnownSymbols.Ident).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).forceAllSolutions();
        // the_sexecuting pairs the setter name with the CloneDot value. The call passes the
        // current flag value as its only argument and is forced, so the update happens before the
        // return.
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.SetInsideCall, env.lookupVariable(WellKnownSymbols.CloneDot)).apply(env.lookupVariable(WellKnownSymbols.InsideCall).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.SetIsRefParam, env.lookupVariable(WellKnownSymbols.CloneDot)).apply(env.lookupVariable(WellKnownSymbols.IsRefParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.SetIsOutParam, env.lookupVariable(WellKnownSymbols.CloneDot)).apply(env.lookupVariable(WellKnownSymbols.IsOutParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
        // Returns the CloneDot value after all three setters have run.
        return env.lookupVariable(WellKnownSymbols.CloneDot);
    }
    /// <summary>
    /// Same one-argument rule as MeClosure.MatchSetTypeArgs. Only a list of exactly one element
    /// succeeds, and NewType is bound to that element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame fenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            fenv = fenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NewType, exp.car));
            return fenv;
        }
        else 
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Writes the NewType value into TypeSymbol, as MeClosure.SetTypeBody does.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.setVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.NewType));
    }

}
}
