/*
 * Implements a callable closure that takes exactly one argument, binds it to the symbol "e" in a
 * new frame over the closure's captured environment, and evaluates a fixed call chain in that
 * extended environment. BuildFrame checks the argument count and builds the frame, and apply
 * throws if that check fails. The call chain looks up "segment", "standard-field-options" and "e"
 * from the extended environment. MapSymbols interns the symbol atoms the chain looks up, together
 * with other map symbols, as static fields that are filled when that class is initialized.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B_ISSSelBookmarks_Count: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    /// <summary>
    /// Stores the defining environment through the base ClosureAtom constructor; apply extends this
    /// environment on every call.
    /// </summary>
    public SSDataWidgets_B_ISSSelBookmarks_Count(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        : base(env)
    {
    }

        
            
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Stays null here; BuildFrame ignores its env parameter, so only the args decide the
        // frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Environment makedEnvironment = null;
        Flowable b = this.BuildFrame(args, makedEnvironment, globals);

        // BuildFrame signals wrong arity by returning the empty stream instead of a frame, so this
        // identity check is the only arity guard before the environment is extended.
        if (b == KStream.theEmptyStream)
        {
            throw new Exception("Map out the language");
        }
        // The new frame sits in front of the captured environment, so "e" resolves to this call's
        // argument while other names come from the closure's scope.
        makedEnvironment = env.adjoin((Frame)b.getHead());

        // Calls "segment" with the one-element compound holding CountName, which is built on the
        // first call, stored in the static CompoundMap001 and reused afterwards. That result,
        // crossAppended with nil, is passed to "standard-field-options", and the function this
        // returns is applied to a one-element list holding the value of "e".
        return makedEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.StandardFieldOptions).apply(makedEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Segment).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.xxxxx.CompoundMap001 == null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.xxxxx.CompoundMap001 = new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.xxxxx.CountName, Compound.nil) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.xxxxx.CompoundMap001, null, globals).crossAppend(Compound.nil), null, globals).apply(makedEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolE).crossCons(Compound.nil), null, globals);
    }
    
    
    /// <summary>
    /// Builds a frame only for a one-element argument list and returns the empty stream otherwise,
    /// so callers must compare against KStream.theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame235 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Rejects an empty list (no arguments) and any list whose cdr is not nil (two or more
        // arguments). For example, (a) passes, while () and (a b) both fall through to the empty
        // stream.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        }
        else
        {
            // Binds "e" to the single argument, cast to Flowable, so a non-Flowable car fails here
            // with a cast exception.
            frame235 = frame235.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolE, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame235;
        }

        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel
{
    /// <summary>
    /// Holds the shared symbol atoms as static fields, and the closures resolve variables through
    /// them.
    /// </summary>
    [Serializable]
    public class MapSymbols{
    public MapSymbols()
    {
    }
        
    /// <summary>
    /// Each symbol comes from SymbolTable.getSymbol by name when the class is initialized.
    /// </summary>
    public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
    public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
    public static SymbolAtom DotWithKeyword = SymbolTable.getSymbol(":dot-with");
    public static SymbolAtom DotWithMarker = SymbolTable.getSymbol("&dot-with");
    public static SymbolAtom Rst = SymbolTable.getSymbol("rst");
    public static SymbolAtom ParenMarker = SymbolTable.getSymbol("&paren");
    public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
    public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
    public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
    public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
    public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
    public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
    public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
    public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
    public static SymbolAtom Params = SymbolTable.getSymbol("params");
    public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
    public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
    public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
    public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
    public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
    public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
    public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
