/*
 * Supplies three evaluator closures that each take exactly one argument, plus a class of symbol
 * constants they use for binding and lookup. Each closure's apply first calls its own
 * BindFirstArgument, which checks that the argument list has a single element and binds it to the
 * symbol x in a new frame. A wrong argument count throws instead of proceeding. Otherwise the
 * frame is adjoined to the environment the closure was built with. The first closure then calls
 * the extend and epair procedures found there, while the other two return fixed values from
 * UpgradeSymbolTable.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Closure whose result comes from calling epair on a fixed two-element list and passing that
    /// value on to extend, both resolved in the captured environment extended with x.
    /// </summary>
    [Serializable()]
    public class CWUIControlsLib_CWShowFocusModes: ClosureAtom {
        /// <summary>
        /// The environment is kept by the ClosureAtom base, and apply adjoins its new frame onto
        /// it, so extend and epair are resolved from this environment.
        /// </summary>
        public CWUIControlsLib_CWShowFocusModes(Environment env): base(env) {    
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            // Starts null and is only passed to BindFirstArgument, which builds its frame without
            // reading it; the real environment is assigned once binding succeeds.
            Environment env_0_ = null;
            Flowable bindings = BindFirstArgument(args, env_0_, globals);
            // A failed bind is signalled by a reference comparison against the shared empty-stream
            // value; an argument list with zero items, or with two or more, lands here and the
            // call throws instead of returning.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw  new Exception("Map out the language");
            }
            // The cast expects the head of a successful bind result to be a Frame; adjoin combines
            // it with the captured environment, and the lookups below go through this combined
            // environment.
            env_0_ = env.adjoin(((Frame)(bindings.getHead())));
            // Both procedures are fetched on every call, so rebinding extend or epair in the
            // environment takes effect on the next call.
            Flowable _x = env_0_.lookupVariable(ControlSymbols.SymbolNames.Extend);
            Flowable _e = env_0_.lookupVariable(ControlSymbols.SymbolNames.Epair);
            // Built on the first call and stored in UpgradeSymbolTable.m5114; later calls reuse
            // that same Compound, a list of m1904 then z15113 ending in nil.
            Compound argumentList = (Zenletia.VBUpgrade.Maps.ControlSymbols.UpgradeSymbolTable.m5114==null?(Zenletia.VBUpgrade.Maps.ControlSymbols.UpgradeSymbolTable.m5114=new Compound(ControlSymbols.UpgradeSymbolTable.m1904, new Compound(ControlSymbols.UpgradeSymbolTable.z15113, ((Compound)(Compound.nil))))):ControlSymbols.UpgradeSymbolTable.m5114);
            // epair receives the cached list with no expression and the same globals. Its result
            // is passed through crossCons with the empty list to form the argument list for
            // extend, and extend's return value is the closure's result.
            Flowable result = _x.apply(_e.apply(argumentList, null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
            return result;
        }        public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame_0_ = PairFrame.nil;
            // This is the negated form of "the list is non-empty and its tail is nil", which means
            // exactly one element.
            if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))) {
                // The frame starts from PairFrame.nil, so the result holds only this one binding.
                frame_0_ = frame_0_.addBinding(new Binding(ControlSymbols.SymbolNames.XSymbol, ((Flowable)(exp.car))));
                return frame_0_;
            }            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }    }
}
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Closure that needs exactly one argument, like its sibling, but returns the constant
    /// UpgradeSymbolTable.m736 whatever that argument's value is.
    /// </summary>
    [Serializable()]
    public class CWUIControlsLib_CWShowFocusModes_cwShowFocusNone: ClosureAtom {
        public CWUIControlsLib_CWShowFocusModes_cwShowFocusNone(Environment env): base(env) {    
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env_0_ = null;
            // The bind still runs so that a call with the wrong number of arguments throws instead
            // of returning the constant.
            Flowable bindings = BindFirstArgument(args, env_0_, globals);
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw  new Exception("Map out the language");
            }
            env_0_ = env.adjoin(((Frame)(bindings.getHead())));
            // Returns whatever is stored in the static table field at call time, so every call
            // hands back the same object while that field is unchanged.
            return Zenletia.VBUpgrade.Maps.ControlSymbols.UpgradeSymbolTable.m736;
        }        public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame_0_ = PairFrame.nil;
            // Uses the same one-element test as the other closures. Each class carries its own
            // copy, so a change to the arity rule must be repeated in all three.
            if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))) {
                frame_0_ = frame_0_.addBinding(new Binding(ControlSymbols.SymbolNames.XSymbol, ((Flowable)(exp.car))));
                return frame_0_;
            }            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }    }
}
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Closure with the same shape as the previous one, except that its constant result is
    /// UpgradeSymbolTable.m632.
    /// </summary>
    [Serializable()]
    public class CWUIControlsLib_CWShowFocusModes_cwShowFocusControl: ClosureAtom {
        public CWUIControlsLib_CWShowFocusModes_cwShowFocusControl(Environment env): base(env) {    
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env_0_ = null;
            // As in the other closures, this bind only enforces a single argument before the
            // constant is returned.
            Flowable bindings = BindFirstArgument(args, env_0_, globals);
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw  new Exception("Map out the language");
            }
            env_0_ = env.adjoin(((Frame)(bindings.getHead())));
            // Like m736 in the previous closure, this comes straight from the static table and is
            // not derived from the argument.
            return Zenletia.VBUpgrade.Maps.ControlSymbols.UpgradeSymbolTable.m632;
        }        public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame_0_ = PairFrame.nil;
            // An empty list or a list of two or more items falls to the else branch and yields the
            // empty stream, which makes apply throw.
            if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))) {
                frame_0_ = frame_0_.addBinding(new Binding(ControlSymbols.SymbolNames.XSymbol, ((Flowable)(exp.car))));
                return frame_0_;
            }            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }    }
}
namespace Zenletia.VBUpgrade.Maps.ControlSymbols {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
	
    
    /// <summary>
    /// Holds symbol atoms fetched by name through the parser's SymbolTable. The static initializers
    /// run once, when the class is first used, so the closures refer to these fields rather than
    /// fetching by string on each call.
    /// </summary>
    [System.Serializable()]
    public  class SymbolNames {
        /// <summary>
        /// Does nothing, since every member of the class is static.
        /// </summary>
        public SymbolNames() {
        }        public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom BitmapImage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bitmap-image");
        public static SymbolAtom LongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        public static SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
        public static SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Integer4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer4");
        public static SymbolAtom Integer3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer3");
        public static SymbolAtom Integer2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer2");
        public static SymbolAtom Integer1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer1");
        public static SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
        public static SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static SymbolAtom IsLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
        public static SymbolAtom IsEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
        public static SymbolAtom GetEnumMemberValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
        public static SymbolAtom LiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal-value");
        public static SymbolAtom ResX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");
        public static SymbolAtom QuestionKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        public static SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
        public static SymbolAtom ToolTip = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tool-tip");
        public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static SymbolAtom AndAssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static SymbolAtom LogNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        /// <summary>
        /// The first closure looks up this symbol in its environment and applies the result to the
        /// cached two-element list.
        /// </summary>
        public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        /// <summary>
        /// The first closure looks up this procedure and gives it the crossCons-wrapped result of
        /// epair, so its return value becomes that closure's result.
        /// </summary>
        public static SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static SymbolAtom AddProjectReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Every BindFirstArgument binds this symbol to the single argument value before apply
        /// adjoins the frame.
        /// </summary>
        public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
