/*
 * Implements three callable relations in one closure type, with closureid choosing the branch in
 * apply. Each branch first runs a pattern method on the argument list, which returns either a
 * binding frame or the empty stream. On a match, that frame is adjoined to the captured
 * environment and the paired body method runs there, looking up operators by symbol and applying
 * them to lists built with crossCons. Shared constant lists are cached on UpgradeMappingTable when
 * first needed.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Maps
{

[System.Serializable()]
public class RelationClosure : ClosureAtom
{
    /// <summary>
    /// Matches only a one-element argument list whose element equalp DefaultAtom, and returns an
    /// empty frame because nothing needs binding; an empty list, extra arguments or another atom
    /// yield the empty stream.
    /// </summary>
    public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
    {
        Frame lFrame1 = PairFrame.nil;
        if (! (((exp == Compound.nil) || exp.cdr != Compound.nil) ||  ! exp.car.equalp(UpgradeMappingTable.DefaultAtom)))
        {
            return lFrame1;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The (DefaultAtom) list is built on first use and stored in
    /// UpgradeMappingTable.DefaultAtomList, so later calls pass the same Compound.
    /// </summary>
    public Flowable RunCachedGoal(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolAtomCatalog.BuildStructure).apply(UpgradeMappingTable.DefaultAtomList == null ? UpgradeMappingTable.DefaultAtomList = new Compound(UpgradeMappingTable.DefaultAtom,   Compound.nil) : UpgradeMappingTable.DefaultAtomList, null, globals);

    }
    /// <summary>
    /// Accepts exactly one argument of any value and binds it to ValueSymbol; zero or several
    /// arguments give the empty stream.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
    {
        Frame lFrame1 = PairFrame.nil;
        if (! ((exp == Compound.nil) ||  ! (exp.cdr == Compound.nil)))
        {
            lFrame1 = lFrame1.addBinding(new Binding(SymbolAtomCatalog.ValueSymbol, exp.car));
            return lFrame1;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Segment receives BuildStructure of the value, followed by the BuildDefs result for MinusOp
    /// applied to the value and DefaultAtom; that result goes through crossAppend before being
    /// consed behind.
    /// </summary>
    public Flowable AppendSolutions(Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolAtomCatalog.Segment).apply(env.lookupVariable(SymbolAtomCatalog.BuildStructure).apply(env.lookupVariable(SymbolAtomCatalog.ValueSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtomCatalog.BuildDefs).apply(env.lookupVariable(SymbolAtomCatalog.MinusOp).apply(env.lookupVariable(SymbolAtomCatalog.ValueSymbol).crossCons(UpgradeMappingTable.DefaultAtom.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);

    }
    /// <summary>
    /// Same one-argument pattern as BindFirstArgument, used by branch 0.
    /// </summary>
    public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
    {
        Frame lFrame1 = PairFrame.nil;
        if (! ((exp == Compound.nil) ||  ! (exp.cdr == Compound.nil)))
        {
            lFrame1 = lFrame1.addBinding(new Binding(SymbolAtomCatalog.ValueSymbol, exp.car));
            return lFrame1;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExecuteQuery(Environment env, Globals globals)
    {
        (((Sexp) env.defineVariable(SymbolAtomCatalog.ValueListItemName, env.lookupVariable(SymbolAtomCatalog.StringAppend).apply(env.lookupVariable(SymbolAtomCatalog.FinalComponentName).crossCons(UpgradeMappingTable.SeparatorAtom.crossCons(env.lookupVariable(SymbolAtomCatalog.NumberToString).apply(env.lookupVariable(SymbolAtomCatalog.ValueSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
        // Passes the new IdKeyword entry ahead of the current DefNames elements to Segment and
        // stores the result back into DefNames.
        env.setVariable(SymbolAtomCatalog.DefNames, env.lookupVariable(SymbolAtomCatalog.Segment).apply(env.lookupVariable(SymbolAtomCatalog.IdKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListItemName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtomCatalog.DefNames).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
        // The first null check creates the cached ConstructorArgList and the second finds it set,
        // so both ConstructorKeyword calls get the same list.
        return env.lookupVariable(SymbolAtomCatalog.DefKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListItemName).crossCons(env.lookupVariable(SymbolAtomCatalog.ConstructorKeyword).apply(UpgradeMappingTable.ConstructorArgList == null ? UpgradeMappingTable.ConstructorArgList = new Compound(UpgradeMappingTable.ConstructorArgAtom,   Compound.nil) : UpgradeMappingTable.ConstructorArgList, null, globals).crossCons(env.lookupVariable(SymbolAtomCatalog.NewKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ConstructorKeyword).apply(UpgradeMappingTable.ConstructorArgList == null ? UpgradeMappingTable.ConstructorArgList = new Compound(UpgradeMappingTable.ConstructorArgAtom,   Compound.nil) : UpgradeMappingTable.ConstructorArgList, null, globals).crossCons(env.lookupVariable(SymbolAtomCatalog.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);

    }
    public int closureid = 0;
    /// <summary>
    /// Only the environment reaches the base class; globals is not stored.
    /// </summary>
    public RelationClosure(int cid, Environment env, Globals globals)
        : base(env)
    {
        closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable lFlowable1 = null;
        Flowable lFlowable2 = null;
        switch (closureid)
        {
            case  2:
                lFlowable2 = MatchSingleArgument(args, env, globals);
                // Matchers signal failure by returning the shared empty stream, so a reference
                // comparison is enough; getHead then yields the frame to adjoin.
                if (lFlowable2 !=  KStream.theEmptyStream)
                {
                    lFlowable1 = RunCachedGoal(env.adjoin(lFlowable2.getHead()), globals);
                }
                break;
            case  1:
                lFlowable2 = BindFirstArgument(args, env, globals);
                if (lFlowable2 !=  KStream.theEmptyStream)
                {
                    lFlowable1 = AppendSolutions(env.adjoin(lFlowable2.getHead()), globals);
                }
                break;
            case  0:
                lFlowable2 = BindHeadArgument(args, env, globals);
                if (lFlowable2 !=  KStream.theEmptyStream)
                {
                    lFlowable1 = ExecuteQuery(env.adjoin(lFlowable2.getHead()), globals);
                }
                break;
        }
        // After a failed match, the CallXOperator symbol yields the empty stream, any other symbol
        // is returned unchanged, and any other exp throws OutOfTheLanguageException.
        if (lFlowable2 ==  KStream.theEmptyStream)
        {
            if (exp == SymbolAtomCatalog.CallXOperator)
            {
                lFlowable1 = KStream.theEmptyStream;
            }
            else
            {
                if (exp is SymbolAtom)
                {
                    lFlowable1 = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return lFlowable1;
    }
    /// <summary>
    /// Keeps the same branch but captures the given environment; the constructor never reads
    /// globals, so null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new RelationClosure(closureid, env, null);
    }
}
}
