/*
 * Five closure atoms turn scroll-bar constant calls into System.Windows.Forms.ScrollBars member
 * names for the Kablok evaluator. Each apply checks that exactly one argument was passed and binds
 * it to x in a new frame. It adjoins that frame to the closure's captured environment, looks up
 * :id there, and applies it to a cached one-element list holding a member-name string. The Fixed
 * and Auto variants of a direction share one cached list: HorizontalFixed and HorizontalAuto both
 * yield Horizontal, VerticalFixed and VerticalAuto both yield Vertical, and BothFixed yields Both.
 * SymbolNames and CompoundCache hold the interned symbols, name atoms and lazily built lists that
 * all five classes read.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.VBUpgrade.Maps.ScrollBarCaches;
    
    /// <summary>
    /// Closure whose captured environment, handed to the base constructor, is where apply later
    /// resolves :id, so that binding has to be reachable from it.
    /// </summary>
    [System.SerializableAttribute()]
    public class MemoLib_ScrollBarsConstants_HorizontalFixed : ClosureAtom {
        
        public MemoLib_ScrollBarsConstants_HorizontalFixed(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Throws unless args is a one-element list. For example, (v) binds x to v and goes on to
        /// the :id call, while () or (a b) raise "Map out the language".
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // Verifying if the arguments match
            Flowable currentArg = BindHorizontalFixedArgument(args, env, globals);
            // The binder reports a wrong argument count by returning the empty-stream sentinel
            // rather than null, so a reference comparison is enough to detect it.
            if ((currentArg == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // Now the environment has to be created
            env = this.env.adjoin(((Frame)(currentArg.getHead())));
            // And now the body
            Flowable function = env.lookupVariable(SymbolNames.IdSymbol);
            // The list ("System.Windows.Forms.ScrollBars.Horizontal") is built on the first call
            // and stored in a static field. Later calls, including those made by HorizontalAuto,
            // pass that same instance, and the null fills the exp slot of the callee's apply.
            return function.apply(
                        (((CompoundCache.HorizontalScrollBarsCache != null) 
                                ? CompoundCache.HorizontalScrollBarsCache
                                : (CompoundCache.HorizontalScrollBarsCache = new Compound(
                                    CompoundCache.HorizontalScrollBarsName, 
                                    Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Returns a frame holding x bound to the single argument, or the empty-stream sentinel
        /// when the list is empty or has a second cell. The env and globals parameters do not
        /// affect the result.
        /// </summary>
        public Flowable BindHorizontalFixedArgument(Compound exp, Environment env, Globals globals) {
            // Starting from the empty pair frame means the returned frame holds exactly one
            // binding.
            Frame extendedEnv = PairFrame.nil;
            // A non-nil list whose cdr is nil has exactly one element, which is the only shape
            // accepted.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                extendedEnv = extendedEnv.addBinding(
                            new Binding(
                                SymbolNames.XSymbol, 
                                ((Flowable)(exp.car))));
                // The frame goes back typed as Flowable; apply calls getHead on it and casts that
                // result to Frame before adjoining it.
                return extendedEnv;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Follows the same binding and :id steps as the horizontal fixed case, but the argument list
    /// names ScrollBars.Vertical, and its cache is shared with VerticalAuto.
    /// </summary>
    [System.SerializableAttribute()]
    public class MemoLib_ScrollBarsConstants_VerticalFixed : ClosureAtom {
        
        public MemoLib_ScrollBarsConstants_VerticalFixed(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // Verifying if the arguments match
            Flowable currentArg = BindVerticalFixedArgument(args, env, globals);
            if ((currentArg == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // Now the environment has to be created
            env = this.env.adjoin(((Frame)(currentArg.getHead())));
            // And now the body
            Flowable function = env.lookupVariable(SymbolNames.IdSymbol);
            // Whichever of VerticalFixed or VerticalAuto runs first creates this list; the other
            // reuses it.
            return function.apply(
                        (((CompoundCache.VerticalScrollBarsCache != null) 
                                ? CompoundCache.VerticalScrollBarsCache
                                : (CompoundCache.VerticalScrollBarsCache = new Compound(
                                    CompoundCache.VerticalScrollBarsName, 
                                    Compound.nil)))), null, globals);
        }
        
        public Flowable BindVerticalFixedArgument(Compound exp, Environment env, Globals globals) {
            Frame extendedEnv = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                extendedEnv = extendedEnv.addBinding(
                            new Binding(
                                SymbolNames.XSymbol, 
                                ((Flowable)(exp.car))));
                return extendedEnv;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// The only class in this namespace that targets ScrollBars.Both, so BothScrollBarsCache is
    /// filled only from here.
    /// </summary>
    [System.SerializableAttribute()]
    public class MemoLib_ScrollBarsConstants_BothFixed : ClosureAtom {
        
        public MemoLib_ScrollBarsConstants_BothFixed(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // Verifying if the arguments match
            Flowable currentArg = BindBothFixedArgument(args, env, globals);
            if ((currentArg == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // Now the environment has to be created
            env = this.env.adjoin(((Frame)(currentArg.getHead())));
            // And now the body
            Flowable function = env.lookupVariable(SymbolNames.IdSymbol);
            return function.apply(
                        (((CompoundCache.BothScrollBarsCache != null) 
                                ? CompoundCache.BothScrollBarsCache
                                : (CompoundCache.BothScrollBarsCache = new Compound(
                                    CompoundCache.BothScrollBarsName, 
                                    Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Uses the same arity rule as the other binders: one element yields a frame with x bound
        /// to it, and anything else yields the empty-stream sentinel.
        /// </summary>
        public Flowable BindBothFixedArgument(Compound exp, Environment env, Globals globals) {
            Frame extendedEnv = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                extendedEnv = extendedEnv.addBinding(
                            new Binding(
                                SymbolNames.XSymbol, 
                                ((Flowable)(exp.car))));
                return extendedEnv;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Produces the same Horizontal list as HorizontalFixed, because both read and fill
    /// HorizontalScrollBarsCache.
    /// </summary>
    [System.SerializableAttribute()]
    public class MemoLib_ScrollBarsConstants_HorizontalAuto : ClosureAtom {
        
        public MemoLib_ScrollBarsConstants_HorizontalAuto(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // Verifying if the arguments match
            Flowable currentArg = BindHorizontalAutoArgument(args, env, globals);
            if ((currentArg == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // Now the environment has to be created
            env = this.env.adjoin(((Frame)(currentArg.getHead())));
            // And now the body
            Flowable function = env.lookupVariable(SymbolNames.IdSymbol);
            return function.apply(
                        (((CompoundCache.HorizontalScrollBarsCache != null) 
                                ? CompoundCache.HorizontalScrollBarsCache
                                : (CompoundCache.HorizontalScrollBarsCache = new Compound(
                                    CompoundCache.HorizontalScrollBarsName, 
                                    Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Each class keeps its own copy of this binder, so a change to the arity rule has to be
        /// repeated in all five.
        /// </summary>
        public Flowable BindHorizontalAutoArgument(Compound exp, Environment env, Globals globals) {
            Frame extendedEnv = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                extendedEnv = extendedEnv.addBinding(
                            new Binding(
                                SymbolNames.XSymbol, 
                                ((Flowable)(exp.car))));
                return extendedEnv;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Maps to ScrollBars.Vertical through the cache shared with VerticalFixed.
    /// </summary>
    [System.SerializableAttribute()]
    public class MemoLib_ScrollBarsConstants_VerticalAuto : ClosureAtom {
        
        public MemoLib_ScrollBarsConstants_VerticalAuto(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // Verifying if the arguments match
            Flowable currentArg = BindVerticalAutoArgument(args, env, globals);
            if ((currentArg == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // Now the environment has to be created
            env = this.env.adjoin(((Frame)(currentArg.getHead())));
            // And now the body
            Flowable function = env.lookupVariable(SymbolNames.IdSymbol);
            return function.apply(
                        (((CompoundCache.VerticalScrollBarsCache != null) 
                                ? CompoundCache.VerticalScrollBarsCache
                                : (CompoundCache.VerticalScrollBarsCache = new Compound(
                                    CompoundCache.VerticalScrollBarsName, 
                                    Compound.nil)))), null, globals);
        }
        
        public Flowable BindVerticalAutoArgument(Compound exp, Environment env, Globals globals) {
            Frame extendedEnv = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                extendedEnv = extendedEnv.addBinding(
                            new Binding(
                                SymbolNames.XSymbol, 
                                ((Flowable)(exp.car))));
                return extendedEnv;
            }
            return KStream.theEmptyStream;
        }
    }
    
    namespace ScrollBarCaches {
        
        
        /// <summary>
        /// Symbol atoms are fetched once through SymbolTable.getSymbol when the type initializes.
        /// Within this document only XSymbol and IdSymbol are read: XSymbol is the name each binder
        /// binds, and IdSymbol is the function each apply looks up.
        /// </summary>
        [System.SerializableAttribute()]
        public class SymbolNames {
            
            public SymbolNames() {
            }
            
            /// <summary>
            /// Every binder binds its single argument under this name in the frame it returns.
            /// </summary>
            public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
            
            public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
            
            public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
            
            public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
            
            public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
            
            public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
            
            public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
            
            public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
            
            public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
            
            public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
            
            public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
            
            public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
            
            public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
            
            /// <summary>
            /// Every apply looks up this symbol in its adjoined environment, so changing it changes
            /// which function all five classes call.
            /// </summary>
            public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
            
            public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
            
            public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
            
            public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
        }
        
        
        /// <summary>
        /// Holds static string atoms naming ScrollBars members, plus one-element lists that stay
        /// null until the first apply that needs them builds them.
        /// </summary>
        [System.SerializableAttribute()]
        public class CompoundCache {
            
            public CompoundCache() {
            }
            
            public static StringAtom EmptyStringName = new StringAtom("");
            
            public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
            
            /// <summary>
            /// The cached list heads below are full member names that extend this type name with a
            /// member suffix.
            /// </summary>
            public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
            
            public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
            
            public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
            
            public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
            
            /// <summary>
            /// These name atoms become the sole element of the nil-terminated Compound that the
            /// matching apply builds and caches.
            /// </summary>
            public static StringAtom BothScrollBarsName = new StringAtom("System.Windows.Forms.ScrollBars.Both");
            
            public static StringAtom HorizontalScrollBarsName = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
            
            public static StringAtom NoneScrollBarsName = new StringAtom("System.Windows.Forms.ScrollBars.None");
            
            public static StringAtom VerticalScrollBarsName = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");

            /// <summary>
            /// Nothing in the shown code resets these fields once they are set. If one is set back
            /// to null, the next matching apply simply builds a new list.
            /// </summary>
            public static Compound VerticalScrollBarsCache = null;

            public static Compound HorizontalScrollBarsCache = null;

            public static Compound BothScrollBarsCache = null;

            public static Compound FirstSpareCache = null;

            public static Compound SecondSpareCache = null;

            public static Compound ThirdSpareCache = null;

            public static Compound FourthSpareCache = null;
        }
    }
}
