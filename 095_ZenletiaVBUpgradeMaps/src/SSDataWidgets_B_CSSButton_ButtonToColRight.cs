/*
 * Maps a one-argument call onto the environment's LogWasNotUpgradedFunc. apply has
 * BuildArgumentFrame bind the argument to ESymbol, throws if that fails, adjoins the frame to the
 * captured environment and resolves both functions and the argument through it. The list given to
 * Segment is built once and cached in the static UpgradeMappingTable.z14051 field, which all
 * instances share.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Maps {
[Serializable]

public class SSDataWidgets_B_CSSButton_ButtonToColRight
 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Passes the captured environment to the base class; apply later reads it as env and extends it
/// with the argument frame.
/// </summary>
public SSDataWidgets_B_CSSButton_ButtonToColRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = BuildArgumentFrame(args,environment,globals);
// The empty stream signals a wrong argument count: () and (a b) both end here, while (a) gets a
// frame.
if(frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
{
throw new System.Exception("Map out the language");
}
// The argument frame goes in front of the captured environment, so looking up ESymbol below yields
// the argument.
environment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameStream.getHead())));
Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentArgs;
        // The first call finds the field null and stores a one-element list holding m4050; later
        // calls from any instance reuse that same Compound.
        if(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14051 != null)
            segmentArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14051;
        else
        {
            segmentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4050), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14051 = segmentArgs;
        }
            // Calls Segment on the cached list, appends nil to its result and passes that to
            // LogWasNotUpgradedFunc; what comes back is applied to a one-element list of the
            // caller's argument, read through ESymbol.
            return logFunc.apply(segmentFunc.apply(segmentArgs,null,globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}

/// <summary>
/// Yields the frame as a Flowable for a one-element list, else the shared empty stream, which apply
/// tests for with ==.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Simplifies to: exp is not nil and exp.cdr is nil.
if(!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
		|| !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
// With exp = (x), the frame holds a single binding of ESymbol to x.
frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)))));
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frame));
}
else
{
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
}
}
}
}
