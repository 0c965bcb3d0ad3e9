/*
 * Sets up evaluator bindings in an environment the caller supplies. defineGlobals binds an
 * indentation symbol to a string constant, binds EvalDepthFirstSymbol twice to WithClosure
 * instances, and returns the result of applying whatever SegmentSymbol resolves to. initialize
 * forces that result first and then binds four arrow symbols to closures with five define calls.
 * Each defineVariable result is cast to Sexp and forced with forceAllSolutions as soon as it comes
 * back, and the value is then dropped. ParserPrelude declares no fields of its own, so the
 * bindings it makes go only into the env passed in.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_hfofsbm_mtq
{

/// <summary>
/// Marked Serializable and derived from FileBase. The class adds no fields, so a serialized
/// instance holds only the state its base class declares.
/// </summary>
[System.Serializable]
public class ParserPrelude :  Zenletia.Kablok.Runtime.utils.FileBase
{

    /// <summary>
    /// Runs defineGlobals, then makes five defineVariable calls that cover four symbols.
    /// DotWithArrowSymbol gets WithClosure id 3. WithArrowSymbol is defined twice, with
    /// ClosureStream ids 0 and then 1. BangArrowSymbol gets ClosureStream id 2 and
    /// BangWithArrowSymbol gets ClosureStream id 3. Every closure is built with the same env and
    /// globals that receive the bindings, so keep each id paired with its symbol and keep the two
    /// WithArrowSymbol calls in this order when editing.
    /// </summary>
    public int initialize
    (
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env
        , Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
    {
        // defineGlobals must run first. What it returns is the Flowable from the SegmentSymbol
        // call, and forcing it here means that call runs before this method has made any of the
        // arrow bindings below.
        defineGlobals
            (  
              env
                      , globals
                      ).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.DotWithArrowSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WithClosure
        (
    3,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.WithArrowSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureStream
        (
    0,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.WithArrowSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureStream
        (
    1,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.BangArrowSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureStream
        (
    2,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.BangWithArrowSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureStream
        (
    3,env,globals)
        )).forceAllSolutions(); 
        // Nothing in this method is caught, so an exception from any call above reaches the
        // caller. A call that completes returns 1, since this is the only return.
        return 1;
    }


    /// <summary>
    /// Binds DeffIndentationSymbol to StringConstants.EmptyString, then defines
    /// EvalDepthFirstSymbol twice, with WithClosure ids 0 and 1, each built with the given env and
    /// globals. The value each defineVariable returns is forced and discarded. The method's own
    /// result comes from applying SegmentSymbol and is not forced here: initialize forces it
    /// immediately, and any other caller has to force it too if it needs the work done.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable defineGlobals
        (  
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env
        , Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.DeffIndentationSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)StringConstants.EmptyString)).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WithClosure
        (
    0,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WithClosure
        (
    1,env,globals)
        )).forceAllSolutions(); 
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions ()
        ;
        // SegmentSymbol is not bound in this method, so env must already resolve it by the time
        // defineGlobals runs. The lookup happens at call time, so whatever SegmentSymbol holds
        // then is used. It is applied with an empty argument list and a null expression.
        return env.lookupVariable(KnownSymbols.SegmentSymbol).apply(
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
    }

}







}
