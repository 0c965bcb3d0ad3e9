/*
 * Defines interpreter closures that each take exactly one argument and return a value built from
 * string keys for grid column-swapping settings. Every apply first binds its single argument to x
 * through BindSingleArgument, then adjoins that frame onto the closure's captured environment, so
 * the functions it calls (extend, epair, &type, :constructor, :id) are resolved from that
 * environment. The main Relocate closure combines three epair results through extend, while each
 * ssRelocate closure applies :id to a one-key argument list. All four share RelocateStore, whose
 * static key atoms and lazily built argument lists are reused by every instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel
{
    /// <summary>
    /// Symbols are interned once, when the type is initialised, so every apply reuses the same
    /// atoms when it looks up names in the environment.
    /// </summary>
    [Serializable]
    public class SymbolAtoms
    {
        /// <summary>
        /// Looked up by the three ssRelocate closures to find the function they apply to their key.
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Name under which each BindSingleArgument binds the closure's single argument.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that returns extend applied to a three-element list of epair results: one for the
    /// active-to-intrinsic mapping, one for inheritance and one for type maps.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_Constants_Relocate : ClosureAtom
    {
        /// <summary>
        /// The base constructor keeps env, and apply later layers the argument frame on top of it.
        /// </summary>
        public SSDataWidgets_B_Constants_Relocate(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// Resolves the helper functions from the extended environment, builds or reuses the cached
        /// argument lists, and evaluates from the innermost calls outward. Any failure thrown by a
        /// looked-up function propagates unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // env2 stays null until the argument has matched, so BindSingleArgument receives null
            // here.
            Environment env2 = null;
            Flowable match = BindSingleArgument(args, env2, globals);
            // The empty stream signals that the argument count was not exactly one, for example no
            // arguments or two. That case is turned into an exception, and no lookups are made.
            if (match == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The new frame binds only x, so lookups of extend, epair and the other names fall
            // through to the captured environment.
            env2 = env.adjoin((Frame)match.getHead());
            Flowable extend = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.ExtendSymbol);
            Flowable ePair = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.EPairSymbol);
            Compound activeXArgs;
            // Lazy cache: the first call builds the list and stores it in a static field. Later
            // calls, from any instance, reuse that same Compound object.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedActiveXArgs != null)
                activeXArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedActiveXArgs;
            else
            {
                // Two-element list (ActiveXToIntrinsicKey, AllowColSwappingKey), which epair
                // receives as its key and value.
                activeXArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.ActiveXToIntrinsicKey, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.AllowColSwappingKey, (Compound)Compound.nil));
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedActiveXArgs = activeXArgs;
            }
            // The exp parameter is passed as null on every call made here.
            Flowable activeXEntry = ePair.apply(activeXArgs, null, globals);
            Flowable inheritancePair = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.EPairSymbol);
            StringAtom inheritanceKey = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.InheritanceKey;
            // &type is applied further down to produce the value paired with the inheritance key.
            Flowable typeMarker = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.TypeMarkerSymbol);
            Compound intrinsicArgs;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedIntrinsicArgs != null)
                intrinsicArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedIntrinsicArgs;
            else
            {
                // One-element list holding only VbControlExtenderIntrinsicKey, cached the same way
                // as activeXArgs.
                intrinsicArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.VbControlExtenderIntrinsicKey, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedIntrinsicArgs = intrinsicArgs;
            }
            // Evaluated inside out. &type is applied to (VbControlExtenderIntrinsicKey), and
            // crossCons with nil wraps the result in a one-element list. Consing InheritanceKey in
            // front gives (InheritanceKey, type-result), and epair is applied to that list.
            Flowable inheritanceEntry = inheritancePair.apply((Compound)inheritanceKey.crossCons(typeMarker.apply(intrinsicArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            Flowable typeMapsPair = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.EPairSymbol);
            StringAtom typeMapsKey = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.TypeMapsKey;
            Flowable constructor = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.ConstructorKeyword);
            Compound typeMapsArgs;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedTypeMapsArgs != null)
                typeMapsArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedTypeMapsArgs;
            else
            {
                // Holds the same AllowColSwappingKey atom that is the second element of
                // activeXArgs, but in a separate Compound with its own cache field.
                typeMapsArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.AllowColSwappingKey, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedTypeMapsArgs = typeMapsArgs;
            }
            // Builds (TypeMapsKey, constructor-result) and applies epair to it. That result is
            // then consed behind inheritanceEntry and activeXEntry, giving the list (activeXEntry,
            // inheritanceEntry, typeMapsEntry), and extend's result on that list is returned.
            return extend.apply(activeXEntry.crossCons(inheritanceEntry.crossCons(typeMapsPair.apply((Compound)typeMapsKey.crossCons(constructor.apply(typeMapsArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Accepts only a one-element argument list. For (a) it returns a frame binding x to a; for
        /// nil or (a b) it returns KStream.theEmptyStream, which apply treats as a mismatch.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // A non-nil list whose cdr is nil has exactly one element.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Starts from the empty PairFrame, so the returned frame holds this single
                // binding.
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel
{
    /// <summary>
    /// Static keys and cached argument lists shared by all four closures. Each Cached field is null
    /// until the first apply of the closure that fills it, and after that it holds the same
    /// Compound for the life of the process.
    /// </summary>
    [Serializable]
    public class RelocateStore
    {
        /// <summary>
        /// Each cache field is filled by one call site: WithinGroup, NotAllowed and AnyWhere by the
        /// ssRelocate closures, and TypeMaps, Intrinsic and ActiveX by the main Relocate closure.
        /// </summary>
        public static Compound CachedWithinGroupArgs = null;
        public static Compound CachedNotAllowedArgs = null;
        public static Compound CachedAnyWhereArgs = null;
        public static Compound CachedTypeMapsArgs = null;
        public static Compound CachedIntrinsicArgs = null;
        public static Compound CachedActiveXArgs = null;
        /// <summary>
        /// Key atoms are created once, and these same instances are placed inside the cached lists.
        /// </summary>
        public static StringAtom WithinGroupKey = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static StringAtom NotAllowedKey = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static StringAtom DefaultKey = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom AllowColSwappingKey = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom BlankStringAtom = new StringAtom("");
    }
}
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure returning :id applied to a list holding DefaultKey. Its cache field is
    /// CachedAnyWhereArgs, but the key it stores is the Default one.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateAnyWhere : ClosureAtom
    {
        public SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateAnyWhere(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// Checks for a single argument, then delegates entirely to :id. The bound x is available
        /// in env2, but only :id is looked up here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;
            Flowable match = BindSingleArgument(args, env2, globals);
            if (match == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            env2 = env.adjoin((Frame)match.getHead());
            // :id must be defined in the captured environment, since the new frame binds only x.
            Flowable id = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.IdKeyword);
            Compound idArgs;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedAnyWhereArgs != null)
                idArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedAnyWhereArgs;
            else
            {
                // One-element list (DefaultKey), built on the first call and reused afterwards.
                idArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.DefaultKey, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedAnyWhereArgs = idArgs;
            }
            // exp is passed as null, and the result of :id is returned unchanged.
            return id.apply(idArgs, null, globals);
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Same shape as the AnyWhere closure, but the list it passes to :id holds NotAllowedKey and is
    /// cached in CachedNotAllowedArgs.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateNotAllowed : ClosureAtom
    {
        public SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateNotAllowed(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// Throws when the argument count is not one. Otherwise it returns :id applied to
        /// (NotAllowedKey).
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;
            Flowable match = BindSingleArgument(args, env2, globals);
            if (match == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            env2 = env.adjoin((Frame)match.getHead());
            Flowable id = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.IdKeyword);
            Compound idArgs;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedNotAllowedArgs != null)
                idArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedNotAllowedArgs;
            else
            {
                // Built once and stored, so every later call passes the identical Compound to :id.
                idArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.NotAllowedKey, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedNotAllowedArgs = idArgs;
            }
            return id.apply(idArgs, null, globals);
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Same shape again, using WithinGroupKey and the CachedWithinGroupArgs field.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateWithinGroup : ClosureAtom
    {
        public SSDataWidgets_B_SSDataWidgets_B_Constants_Relocate_ssRelocateWithinGroup(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// Throws on any argument count other than one. Otherwise it returns :id applied to
        /// (WithinGroupKey).
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;
            Flowable match = BindSingleArgument(args, env2, globals);
            if (match == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            env2 = env.adjoin((Frame)match.getHead());
            Flowable id = env2.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.IdKeyword);
            Compound idArgs;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedWithinGroupArgs != null)
                idArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedWithinGroupArgs;
            else
            {
                // First call creates and caches the one-element list, and later calls skip this
                // branch.
                idArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.WithinGroupKey, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.RelocateStore.CachedWithinGroupArgs = idArgs;
            }
            return id.apply(idArgs, null, globals);
        }
        /// <summary>
        /// Same one-argument rule as the other closures: exactly one element binds x, and anything
        /// else yields the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel.SymbolAtoms.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
