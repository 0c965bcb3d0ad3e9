/*
 * Two closures that the Kablok evaluator can call with a single argument, each tied to one name
 * from BarMappings3. Each apply first calls BindFirstArgument, which builds a frame binding the
 * symbol e to the sole argument, and adjoins that frame to the environment captured at
 * construction. It then applies the function bound to segment to a one-element list holding the
 * name. It passes that result, appended to nil, to the function bound to
 * log-was-not-upgraded-func, and applies what comes back to a list holding the value of e. The
 * name list is built on first use and kept in a static field of BarMappings3, so later calls reuse
 * it. Symbols2 holds the interned symbols that these lookups and bindings use.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for DockLineName; the environment given to the constructor is the one apply later
    /// extends with the argument frame.
    /// </summary>
    [Serializable()]
    public class ActiveBar2Library_fakeType_PopupBand_DockLine: ClosureAtom
    {
        public ActiveBar2Library_fakeType_PopupBand_DockLine(Environment env) : base(env) {}
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Starts as null; BindFirstArgument does not read it, and it is replaced by the
            // extended environment once binding succeeds.
            Environment env_g3222 = null;
            Flowable oper_g3223 = BindFirstArgument(args, env_g3222, globals);
            // The empty stream means the call did not get exactly one argument; for () or (x y)
            // binding fails and the closure throws instead of evaluating.
            if (oper_g3223 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // The head of the bound result is taken as a frame and adjoined to the captured
            // environment, so e resolves to the argument while outer names such as segment stay
            // visible.
            env_g3222 = env.adjoin((Frame)(object)oper_g3223.getHead());
            // Both functions are resolved in the extended environment at call time, so whatever
            // the enclosing scopes bind to these symbols is what gets called.
            Flowable fake_e_g3224 = env_g3222.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.LogNotUpgradedFunc);
            Flowable fake_all_g3225 = env_g3222.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.SegmentSymbol);
            Compound list_ref_g3226;
            // Lazy cache: the first call builds a one-element list holding DockLineName and stores
            // it in the static BarMappingCompound02, so every later call, from any instance,
            // reuses the same list object.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound02 != null) list_ref_g3226 =priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound02; else
            {
                list_ref_g3226 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.DockLineName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound02 = list_ref_g3226;
            }
            // Nested application: segment's result on the name list is appended to nil and becomes
            // the argument list of the logging function, and the value that returns is applied in
            // turn to a one-element list holding e. For a call with argument x, that last
            // application receives (x).
            return fake_e_g3224.apply(
                fake_all_g3225.apply(list_ref_g3226,null,globals).crossAppend(Compound.nil), 
                null, 
                globals
                ).apply(
                    env_g3222.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.ElementSymbol).crossCons(Compound.nil),null,globals);
        }
    
    
        /// <summary>
        /// Accepts the argument list only when it has exactly one element, returning a new frame
        /// binding e to it; otherwise it returns the empty stream as a failure signal. The env and
        /// globals parameters are not read.
        /// </summary>
        public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals)
        {
            Frame fake_env_g3223 = PairFrame.nil;
            // True only for a non-empty list whose tail is nil: (x) passes, while () and (x y) do
            // not.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fake_env_g3223 = fake_env_g3223.addBinding(
                    new Binding(
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.ElementSymbol, // e
                    (Flowable)exp.car)
                    );
                return fake_env_g3223;
            }
            // Sentinel that apply compares by reference to decide whether to throw.
            return KStream.theEmptyStream;
        }
    
    }
    /// <summary>
    /// Same shape as the DockLine closure, but tied to DisplayMoreToolsButtonName and cached in
    /// BarMappingCompound01, so the two closures keep separate cached lists.
    /// </summary>
    [Serializable()]
    public class ActiveBar2Library_fakeType_PopupBand_DisplayMoreToolsButton: ClosureAtom
    {
        public ActiveBar2Library_fakeType_PopupBand_DisplayMoreToolsButton(Environment env) : base(env) {}
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_g3225 = null;
            Flowable oper_g3226 = BindFirstArgument(args, env_g3225, globals);
            if (oper_g3226 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            env_g3225 = env.adjoin((Frame)(object)oper_g3226.getHead());
            Flowable fake_e_g3227 = env_g3225.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.LogNotUpgradedFunc);
            Flowable fake_all_g3228 = env_g3225.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.SegmentSymbol);
            Compound list_ref_g3229;
            // Built once on the first call, then shared through the static field by all later
            // calls and instances.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound01 != null) list_ref_g3229 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound01; else
            {
                list_ref_g3229 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.DisplayMoreToolsButtonName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.BarMappings3.BarMappingCompound01 = list_ref_g3229;
            }
            // Same chain as in the DockLine closure: segment on the name list, then the logging
            // function, then the result applied to a one-element list holding e.
            return fake_e_g3227.apply(
                fake_all_g3228.apply(list_ref_g3229,null,globals).crossAppend(Compound.nil), 
                null, 
                globals
                ).apply(
                    env_g3225.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.ElementSymbol).crossCons(Compound.nil),null,globals);
        }
    
    
        /// <summary>
        /// The same check as in the DockLine closure: exactly one argument, bound to e in a fresh
        /// frame.
        /// </summary>
        public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals)
        {
            Frame fake_env_g3226 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fake_env_g3226 = fake_env_g3226.addBinding(
                    new Binding(
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel.Symbols2.ElementSymbol, // e
                    (Flowable)exp.car)
                    );
                return fake_env_g3226;
            }
            return KStream.theEmptyStream;
        }
    
    }
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel
{
    /// <summary>
    /// Symbols interned by SymbolTable.getSymbol in static initializers; the closures above look up
    /// only LogNotUpgradedFunc, SegmentSymbol and ElementSymbol, and the other fields are not read
    /// in this file.
    /// </summary>
    [Serializable()]
    public class Symbols2
    {
        public static SymbolAtom LogNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom ObjectType = SymbolTable.getSymbol("&object");
        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        /// <summary>
        /// The parameter name both closures bind their single argument to, and look up again to
        /// build the final one-element argument list.
        /// </summary>
        public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        public static SymbolAtom GetRescueInstanceName = SymbolTable.getSymbol("get-rescue-instance-name");
        public static SymbolAtom AddInitStatementsSymbol = SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
