/*
 * Implements a one-argument closure for the map runtime. When applied, it binds its single
 * argument to the symbol x in a new frame on top of its captured environment, then looks up the
 * :id function through that environment. It calls that function with a cached one-element list
 * built from CachedCompounds.z11793, not with the caller's argument. SymbolKeys supplies the
 * interned symbols used for the binding and the lookup.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using static Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that accepts exactly one argument. It returns whatever the :id function yields for a
    /// fixed, shared argument list.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_Constants_ScrollBarsStyle_ssScrollBarsAutomatic : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The captured environment goes to the base class and is read back as this.env in apply,
        /// where the argument frame is adjoined to it.
        /// </summary>
        public SSDataWidgets_B_Constants_ScrollBarsStyle_ssScrollBarsAutomatic( Environment env ) :
            base(env)
        {
        }

        public override Flowable apply( Compound args, Flowable exp, Globals globals )
        {
            
            Environment env = null;
            Flowable f = BuildArgumentEnvironment( args, env, globals );
            // Any argument count other than one ends here, for example () or (a b), because
            // BuildArgumentEnvironment returns the empty-stream sentinel, which is compared by
            // reference.
            if ( f == theEmptyStream ) throw new Exception ("Map out the language");
            // The frame built above, holding only the binding of x, is adjoined to the captured
            // environment, so lookups search the x binding together with the closure's own scope.
            env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead());
            // The function is resolved through the extended environment instead of being fixed
            // when the closure is created.
            Flowable idFunction = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.Id );
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // The list is built on the first call and stored in a static field, so later calls and
            // every instance reuse the same Compound object.
            if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.CachedCompounds.m1794 != null) arguments = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.CachedCompounds.m1794; else
            {
                // A one-element list: the cached atom z11793 consed onto nil.
                arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.CachedCompounds.z11793, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.CachedCompounds.m1794 = arguments;
            }
            // The result of this call is returned unchanged as the closure's result, and no
            // expression is passed on.
            return idFunction.apply( arguments, null, globals );
        }

        /// <summary>
        /// Turns an argument list into a frame. For (5) it returns a frame binding x to 5; for ()
        /// or (5 6) it returns theEmptyStream.
        /// </summary>
        public Flowable BuildArgumentEnvironment( Compound exp, Environment env, Globals globals )
        {
            Frame nenv = PairFrame.nil;
            // Exactly one element means the list is not nil and its tail is nil.
            if ( exp != Compound.nil && exp.cdr == Compound.nil )
            {
                nenv = nenv.addBinding(new Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.ArgumentSymbol, (Flowable)exp.car) );
                return nenv;
            } else return theEmptyStream;
        }
    }
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel
{
    /// <summary>
    /// Interned symbols shared by the closure above, each created once from its name through
    /// SymbolTable.getSymbol when the class is first used.
    /// </summary>
    [Serializable()]
    public class SymbolKeys
    {
        public SymbolKeys() { }
        
/// <summary>
/// Name looked up in apply to find the function that receives the cached argument list.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnvPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
/// <summary>
/// Name under which BuildArgumentEnvironment binds the closure's single argument.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
