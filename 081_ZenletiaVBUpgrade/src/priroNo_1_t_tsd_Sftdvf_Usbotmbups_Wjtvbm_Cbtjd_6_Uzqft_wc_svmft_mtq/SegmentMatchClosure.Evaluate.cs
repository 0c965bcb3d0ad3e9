/*
 * Matches an expression whose functor is UnsafeKeyword and which carries exactly one argument, and
 * binds that argument as UnsafeCode in the current frame. FlatMapMatches then tests a match frame
 * by calling the StringQuery variable on the FunName binding: it keeps the frame, drops it, or
 * expands it over a stream of results. BuildQuery assembles a call on the VbSubDeclKeyword
 * variable from the bound pattern variables, including UnsafeCode. A failed check at any step
 * yields the empty stream.
 */
#pragma warning disable 1591

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    // The result is reassigned to exp, so the cast below relies on a non-null return being a
    // Compound.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UnsafeKeyword)) != null)
    {
        return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
    }
    return (KStream.theEmptyStream);
}
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
    // Only a one-element list binds: with (x) UnsafeCode is bound to x, while () or (x y) falls
    // through to the empty stream.
    if ((exp == Compound.nil || exp.cdr != Compound.nil))
    {
    }
    else
    {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.UnsafeCode, exp.car));
        return (cframe);
    }
    return (KStream.theEmptyStream);
}
public Flowable FlatMapMatches(Flowable matchresult, Environment env, Globals globals)
{
    Flowable fr_o = null;
    // An empty stream here means the earlier match failed, so the query is not run.
    if ((matchresult == KStream.theEmptyStream))
    {
        return (KStream.theEmptyStream);
    }
    // The matched frame is adjoined to env so that StartMatching sees its FunName binding.
    fr_o = StartMatching(env.adjoin((Frame)matchresult), globals);
    if ((fr_o == KStream.theEmptyStream))
    {
        fr_o = KStream.theEmptyStream;
    }
    else
    {
        if (fr_o.isSingletonStream())
        {
            // A single non-FALSE result keeps the original frame, and FALSE rejects it.
            if (fr_o != Globals.FALSE)
            {
                fr_o = matchresult;
            
            }
            else
            {
                fr_o = KStream.theEmptyStream;
            }
        }
        else
        {
            // A result stream of more than one element is flat-mapped, with the original match
            // frame passed along to each mapping step.
            fr_o = fr_o.flatmap(new GenericInternalFunction(this, 0, matchresult));
        }
    }
    return (fr_o);
}
public Flowable StartMatching(Environment env, Globals globals)
{
    // The FunName value is wrapped in a one-element argument list before StringQuery is applied.
    return env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.FunName).crossCons(Compound.nil), null, globals);
}
public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(SymbolCatalog.FunName, exp));
    return (cframe);
}
public Flowable BuildQuery(Environment env, Globals globals)
{
    // The Modifiers list is extended with the UnsafeModifier result before Segment is applied, and
    // SeqKeyword receives the S1 elements, then the UnsafeCode value, then the S2 elements.
    return env.lookupVariable(SymbolCatalog.VbSubDeclKeyword).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.UnsafeModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.FunName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.Attrs).crossAppend(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.UnsafeCode).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))))))), null, globals);
}
}

#pragma warning restore 1591
}
