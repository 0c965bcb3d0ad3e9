/*
 * Three closure atoms each accept exactly one argument, bind it to the symbol type in a new frame,
 * and evaluate a fixed call in their captured environment combined with that frame. The call looks
 * up the procedures bound to epair and extend and applies epair to the list ("CLASSNOTSUPPORTED"
 * TRUE). It then crossCons that result with the empty compound and returns extend applied to the
 * outcome. Any other argument count makes the frame builder return the empty stream, and apply
 * then throws. All three classes share the symbol keys and the lazily built argument list kept in
 * MapSymbols.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for ToolTypes. The environment given to the base constructor is the one apply
    /// extends, so epair and extend must be bound there for the call to work.
    /// </summary>
    [Serializable()]
    public class ActiveBar2Library_ToolTypes : ClosureAtom
    {
        public ActiveBar2Library_ToolTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// The literal arguments passed to epair are the same on every call. The call argument
        /// reaches the result only through the type binding that is visible while epair and extend
        /// run in env0.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env0 = null;
            // BuildTypeFrame returns either a Frame or KStream.theEmptyStream as a sentinel. The
            // reference comparison below relies on theEmptyStream being one shared instance.
            Flowable o0 = this.BuildTypeFrame(args, env0, globals);
            /* IF1 */
            if (o0 != (Flowable)KStream.theEmptyStream)
            {
                // env0 is built from the closure's environment plus the frame holding the type
                // binding. The frame binds only type, so every other name resolves as it does in
                // env.
                env0 = env.adjoin(((Frame)o0.getHead()));
                // The argument list for epair is built once and stored in
                // MapCache.CachedFrameArgs. The conditional expression assigns and returns it on
                // first use and returns the stored list afterwards. Example: an argument list of
                // ("Button") binds type to "Button" and calls epair with ("CLASSNOTSUPPORTED"
                // TRUE). That result is crossCons'd with nil, and apply returns extend applied to
                // it.
                return env0.lookupVariable(MapSymbols.SymbolKeys.ExtendSymbol).apply(env0.lookupVariable(MapSymbols.SymbolKeys.EpairSymbol).apply((!(MapSymbols.MapCache.CachedFrameArgs == null) ? MapSymbols.MapCache.CachedFrameArgs : MapSymbols.MapCache.CachedFrameArgs = new Compound(MapSymbols.MapCache.ClassNotSupportedAtom, new Compound(Globals.TRUE, (Compound)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else
            {
                // Reached when args is empty or holds more than one element. No partial result is
                // produced.
                throw new Exception("Map out the language");
            }
        }
        /// <summary>
        /// Accepts exactly one argument: the test rejects the empty list and any list whose cdr is
        /// not nil. For (a) it returns a frame binding type to a. For () or (a b) it returns
        /// theEmptyStream instead of throwing, which leaves the error to apply.
        /// </summary>
        public Flowable BuildTypeFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Starts from the empty PairFrame. The value returned by addBinding is the frame that
            // gets returned, so the binding is taken from that result.
            Frame pf0 = PairFrame.nil;
            /* IF2 */
            if (!(exp == (Compound)Compound.nil || exp.cdr != (Compound)Compound.nil))
            {
                pf0 = pf0.addBinding(new Binding(MapSymbols.SymbolKeys.TypeSymbol, (Flowable)exp.car));
                return pf0;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
    }
    namespace MapSymbols
    {
        /// <summary>
        /// Symbols are obtained once through SymbolTable.getSymbol when the type initializes, and
        /// the closures share them. Variable lookups go by these atoms, so each string must match
        /// the name bound in the map environment.
        /// </summary>
        [Serializable()]
        public class SymbolKeys
        {
            public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
            public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
            public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
            public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
            public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
            public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
            public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
            public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
            public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
            public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
            public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
            public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
            public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
            public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
            public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
            public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
            public static SymbolAtom IndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
        }
        /// <summary>
        /// Static storage shared by the closures. The Compound fields start null and are filled
        /// lazily on first use, as CachedFrameArgs is in the apply methods. The StringAtom fields
        /// are created once when the type initializes. The fields are public and assignable, so
        /// replacing one changes what every later call uses.
        /// </summary>
        [Serializable()]
        public class MapCache
        {
            /// <summary>
            /// Holds ("CLASSNOTSUPPORTED" TRUE) once any of the three apply methods has run. Until
            /// then it is null.
            /// </summary>
            public static Compound CachedFrameArgs = null;
            public static Compound CachedSegmentArgs = null;
            public static Compound CachedRestArgs = null;
            public static Compound CachedMapArgs = null;
            public static Compound CachedEvalArgs = null;
            public static Compound CachedTypeArgs = null;
            public static Compound CachedOptionArgs = null;
            public static Compound CachedStyleArgs = null;
            public static Compound CachedLinkArgs = null;
            public static Compound CachedAlignArgs = null;
            public static Compound CachedDockArgs = null;
            public static Compound CachedPaintArgs = null;
            public static Compound CachedCaptionArgs = null;
            public static Compound CachedAnimationArgs = null;
            public static Compound CachedGlyphArgs = null;
            public static Compound CachedStandaloneArgs = null;
            public static Compound CachedTopArgs = null;
            public static Compound CachedBottomArgs = null;
            public static Compound CachedLeftArgs = null;
            public static Compound CachedRightArgs = null;
            public static Compound CachedNoneArgs = null;
            public static Compound CachedSlideArgs = null;
            public static Compound CachedRandomArgs = null;
            public static Compound CachedUnfoldArgs = null;
            public static Compound CachedTypeMapArgs = null;
            public static Compound CachedDefaultArgs = null;
            /// <summary>
            /// First element of the list that all three apply methods pass to epair.
            /// </summary>
            public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
            public static StringAtom AnimationUnfoldAtom = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
            public static StringAtom AnimationSlideAtom = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
            public static StringAtom AnimationRandomAtom = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
            public static StringAtom AnimationNoneAtom = new StringAtom("DevExpress.XtraBars.AnimationType.None");
            public static StringAtom AnimationTypeAtom = new StringAtom("DevExpress.XtraBars.AnimationType");
            public static StringAtom DockStyleStandaloneAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
            public static StringAtom DockStyleNoneAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
            public static StringAtom DockStyleRightAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
            public static StringAtom DockStyleLeftAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
            public static StringAtom DockStyleBottomAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
            public static StringAtom DockStyleTopAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
            public static StringAtom DockStyleAtom = new StringAtom("DevExpress.XtraBars.BarDockStyle");
            public static StringAtom PaintStyleCaptionGlyphAtom = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
            public static StringAtom PaintStyleStandardAtom = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
            public static StringAtom PaintStyleCaptionAtom = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
            public static StringAtom PaintStyleCaptionInMenuAtom = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
            public static StringAtom PaintStyleAtom = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
            public static StringAtom LinkAlignmentRightAtom = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
            public static StringAtom LinkAlignmentLeftAtom = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
            public static StringAtom LinkAlignmentDefaultAtom = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
            public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
            public static StringAtom LinkAlignmentAtom = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
            public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
            public static StringAtom BlankAtom = new StringAtom("");
        }
    }
    /// <summary>
    /// Same structure as ActiveBar2Library_ToolTypes: the single argument is bound to type, then
    /// extend is applied to the epair result, and any other argument count throws.
    /// </summary>
    [Serializable()]
    public class ActiveBar2Library_CaptionPositionTypes : ClosureAtom
    {
        public ActiveBar2Library_CaptionPositionTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env0 = null;
            // The frame comes from this class's own builder. Its test and binding are the same as
            // in the other two classes.
            Flowable o0 = this.BuildCaptionFrame(args, env0, globals);
            /* IF1 */
            if (o0 != (Flowable)KStream.theEmptyStream)
            {
                env0 = env.adjoin(((Frame)o0.getHead()));
                // Shares CachedFrameArgs with the other two closures. Whichever closure runs first
                // creates the list, and the rest reuse that same instance.
                return env0.lookupVariable(MapSymbols.SymbolKeys.ExtendSymbol).apply(env0.lookupVariable(MapSymbols.SymbolKeys.EpairSymbol).apply((!(MapSymbols.MapCache.CachedFrameArgs == null) ? MapSymbols.MapCache.CachedFrameArgs : MapSymbols.MapCache.CachedFrameArgs = new Compound(MapSymbols.MapCache.ClassNotSupportedAtom, new Compound(Globals.TRUE, (Compound)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else
            {
                throw new Exception("Map out the language");
            }
        }
        /// <summary>
        /// Same single-argument check as BuildTypeFrame. The bound symbol is type here as well.
        /// </summary>
        public Flowable BuildCaptionFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame pf0 = PairFrame.nil;
            /* IF2 */
            if (!(exp == (Compound)Compound.nil || exp.cdr != (Compound)Compound.nil))
            {
                pf0 = pf0.addBinding(new Binding(MapSymbols.SymbolKeys.TypeSymbol, (Flowable)exp.car));
                return pf0;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Third closure with the same flow: it accepts one argument, binds it to type, and returns
    /// extend applied to the crossCons'd epair result.
    /// </summary>
    [Serializable()]
    public class ActiveBar2Library_AutoSizeChildrenTypes : ClosureAtom
    {
        public ActiveBar2Library_AutoSizeChildrenTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env0 = null;
            Flowable o0 = this.BuildAutoSizeFrame(args, env0, globals);
            /* IF1 */
            if (o0 != (Flowable)KStream.theEmptyStream)
            {
                env0 = env.adjoin(((Frame)o0.getHead()));
                // Produces the same call as the other two classes; only the name of the frame
                // builder differs.
                return env0.lookupVariable(MapSymbols.SymbolKeys.ExtendSymbol).apply(env0.lookupVariable(MapSymbols.SymbolKeys.EpairSymbol).apply((!(MapSymbols.MapCache.CachedFrameArgs == null) ? MapSymbols.MapCache.CachedFrameArgs : MapSymbols.MapCache.CachedFrameArgs = new Compound(MapSymbols.MapCache.ClassNotSupportedAtom, new Compound(Globals.TRUE, (Compound)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else
            {
                throw new Exception("Map out the language");
            }
        }
        /// <summary>
        /// Example: for (True) the result is a frame with type bound to True. For (True False) the
        /// cdr is non-nil, so the empty stream is returned and apply throws.
        /// </summary>
        public Flowable BuildAutoSizeFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame pf0 = PairFrame.nil;
            /* IF2 */
            if (!(exp == (Compound)Compound.nil || exp.cdr != (Compound)Compound.nil))
            {
                pf0 = pf0.addBinding(new Binding(MapSymbols.SymbolKeys.TypeSymbol, (Flowable)exp.car));
                return pf0;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
    }
}
