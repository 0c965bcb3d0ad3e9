/*
 * Supplies interpreter closures that map the VB6 RichTextLib load/save constants to .NET
 * RichTextBox names. Each closure accepts exactly one argument, binds it to the symbol x in a new
 * frame added to its captured environment, then looks up functions such as epair, extend, :id,
 * &type and :constructor in that environment and applies them to short lists of string atoms. The
 * main closure builds three keyed entries (ACTIVEXTOINTRINSIC, INHERITANCE, TYPEMAPS) and hands
 * them to extend. The rtfRTF and rtfText closures each pass one RichTextBoxStreamType member name
 * to :id. Argument lists are built on first use and kept in static fields of CachedConstants, so
 * all instances and calls share them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for the constant type as a whole; its result is whatever extend returns for the
    /// three map entries built in apply.
    /// </summary>
    [Serializable]
    public class RichTextLib_LoadSaveConstants : ClosureAtom
    {
        public RichTextLib_LoadSaveConstants(Environment env) :
            base(env)
        {
        }

        /// <summary>
        /// Gets its result by evaluating nested applications innermost first: the ActiveX entry,
        /// then the inheritance entry, then the type-map entry, and finally extend over all three.
        /// The exp parameter is never read, and null is passed as exp to every function this method
        /// applies.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Still null when passed to the binder, which does not read its env parameter; the
            // variable holds the extended environment only after binding succeeds.
            Environment tempX17 = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempX18 = this.BindArgumentFrame(args, tempX17, globals);
            // An empty stream means the call did not carry exactly one argument, for example () or
            // (a b); no lookups or applications happen in that case.
            if (tempX18 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // The new frame sits on top of the captured environment, so x resolves locally while
            // epair, extend, &type and :constructor are found in enclosing frames.
            tempX17 = this.env.adjoin(((Frame)tempX18.getHead()));

            Flowable extend = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.ExtendSymbol);

            Flowable activeXEpair = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.EpairSymbol);
            // Built only while the static field is still null, so the first call creates the list
            // (ACTIVEXTOINTRINSIC "System.Windows.Forms.RichTextBoxStreamType") and later calls
            // from any instance reuse that same object.
            if (RichTextLoadSaveConstants.CachedConstants.ActiveXIntrinsicList == null)
            {
                RichTextLoadSaveConstants.CachedConstants.ActiveXIntrinsicList =
                    new Compound(
                        RichTextLoadSaveConstants.CachedConstants.ActiveXIntrinsicKey,
                        new Compound(RichTextLoadSaveConstants.CachedConstants.RichTextStreamTypeEnumName, (Compound)Compound.nil));
            }
            // epair receives the key and the enum type name as its two arguments.
            Flowable activeXEntry = activeXEpair.apply(RichTextLoadSaveConstants.CachedConstants.ActiveXIntrinsicList, null, globals);

            // epair is looked up again for each entry rather than reusing activeXEpair; all three
            // lookups go through the same extended environment.
            Flowable inheritanceEpair = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.EpairSymbol);
            StringAtom inheritanceKey = RichTextLoadSaveConstants.CachedConstants.InheritanceKey;
            Flowable type = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.TypeSymbol);
            if (RichTextLoadSaveConstants.CachedConstants.ControlExtenderList == null)
            {
                RichTextLoadSaveConstants.CachedConstants.ControlExtenderList =
                    new Compound(RichTextLoadSaveConstants.CachedConstants.ControlExtenderIntrinsicName, (Compound)Compound.nil);
            }
            // The type function is applied to ("_VbControlExtender_Intrinsic") first, and its
            // result is chained after INHERITANCE with crossCons, ending in nil, so epair receives
            // the two-element list (INHERITANCE type-result).
            Flowable inheritanceEntry =
                inheritanceEpair.apply(
                    ((Sexp)inheritanceKey).crossCons(
                        type.apply(RichTextLoadSaveConstants.CachedConstants.ControlExtenderList, null, globals).
                            crossCons(Compound.nil)),
                    null, globals);

            // Same shape as the inheritance entry, but the value comes from :constructor applied
            // to the cached one-element list holding the RichTextBoxStreamType enum name, so epair
            // receives (TYPEMAPS constructor-result).
            Flowable typeMapsEpair = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.EpairSymbol);
            StringAtom typeMapsKey = RichTextLoadSaveConstants.CachedConstants.TypeMapsKey;
            Flowable constructor = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.ConstructorSymbol);
            // StreamTypeList holds the same enum-name atom as the second element of
            // ActiveXIntrinsicList but is cached as a separate list.
            if (RichTextLoadSaveConstants.CachedConstants.StreamTypeList == null)
            {
                RichTextLoadSaveConstants.CachedConstants.StreamTypeList =
                    new Compound(RichTextLoadSaveConstants.CachedConstants.RichTextStreamTypeEnumName, (Compound)Compound.nil);
            }
            // extend is called with one three-element argument list in the order ActiveX entry,
            // inheritance entry, type-map entry, ending in nil.
            return
                extend.apply(
                    activeXEntry.crossCons(
                        inheritanceEntry.crossCons(
                            typeMapsEpair.apply(
                                ((Sexp)typeMapsKey).crossCons(
                                    constructor.apply(RichTextLoadSaveConstants.CachedConstants.StreamTypeList, null, globals).
                                        crossCons(Compound.nil)),
                                null, globals).
                            crossCons(Compound.nil))),
                    null, globals);
        }

        /// <summary>
        /// Accepts only a one-element argument list: (a) yields a frame binding x to a, while nil
        /// or a longer list yields KStream.theEmptyStream, which apply treats as a mismatch. The
        /// env and globals parameters are not read.
        /// </summary>
        public Flowable BindArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The first test rejects the empty list before car or cdr is read; checking cdr
            // against nil then rejects lists of two or more elements.
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                // The frame itself is returned, and apply reads it back through getHead before
                // adjoining it.
                frame = frame.addBinding(new Binding(RichTextLoadSaveConstants.SymbolNames.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

    }

    /// <summary>
    /// Closure for the rtfRTF constant; its result is :id applied to the RichText member name of
    /// RichTextBoxStreamType.
    /// </summary>
    [Serializable]
    public class RichTextLib_LoadSaveConstants_rtfRTF : ClosureAtom
    {
        public RichTextLib_LoadSaveConstants_rtfRTF(Environment env) :
            base(env)
        {
        }

        /// <summary>
        /// Same binding and failure path as the main closure; the bound x is not used in the body,
        /// so the result depends only on :id and the cached list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tempX17 = null;
            Flowable tempX18 = this.BindRtfArgumentFrame(args, tempX17, globals);
            if (tempX18 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            tempX17 = this.env.adjoin(((Frame)tempX18.getHead()));
            Flowable id = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.IdSymbol);
            // Builds ("System.Windows.Forms.RichTextBoxStreamType.RichText") on the first call and
            // shares it across all later calls.
            if (RichTextLoadSaveConstants.CachedConstants.RichTextStreamList == null)
            {
                RichTextLoadSaveConstants.CachedConstants.RichTextStreamList =
                    new Compound(RichTextLoadSaveConstants.CachedConstants.RichTextStreamTypeName, (Compound)Compound.nil);
            }
            return id.apply(RichTextLoadSaveConstants.CachedConstants.RichTextStreamList, null, globals);
        }

        /// <summary>
        /// Same one-argument rule as BindArgumentFrame: a single element is bound to x, and
        /// anything else yields the empty stream.
        /// </summary>
        public Flowable BindRtfArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                frame = frame.addBinding(new Binding(RichTextLoadSaveConstants.SymbolNames.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

    /// <summary>
    /// Closure for the rtfText constant; identical in shape to the rtfRTF closure but passes the
    /// PlainText member name to :id.
    /// </summary>
    [Serializable]
    public class RichTextLib_LoadSaveConstants_rtfText : ClosureAtom
    {
        public RichTextLib_LoadSaveConstants_rtfText(Environment env) :
            base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tempX17 = null;
            Flowable tempX18 = this.BindTextArgumentFrame(args, tempX17, globals);
            if (tempX18 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            tempX17 = this.env.adjoin(((Frame)tempX18.getHead()));
            Flowable id = tempX17.lookupVariable(RichTextLoadSaveConstants.SymbolNames.IdSymbol);
            // Builds ("System.Windows.Forms.RichTextBoxStreamType.PlainText") on the first call
            // and shares it across all later calls.
            if (RichTextLoadSaveConstants.CachedConstants.PlainTextStreamList == null)
            {
                RichTextLoadSaveConstants.CachedConstants.PlainTextStreamList =
                    new Compound(RichTextLoadSaveConstants.CachedConstants.PlainTextStreamTypeName, (Compound)Compound.nil);
            }
            return id.apply(RichTextLoadSaveConstants.CachedConstants.PlainTextStreamList, null, globals);
        }

        /// <summary>
        /// Same one-argument rule as the other binders: (a) binds x to a, and nil or a longer list
        /// yields the empty stream.
        /// </summary>
        public Flowable BindTextArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                frame = frame.addBinding(new Binding(RichTextLoadSaveConstants.SymbolNames.XSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

    namespace RichTextLoadSaveConstants
    {
        /// <summary>
        /// Symbol atoms fetched from the parser's symbol table when the type is first initialized;
        /// the closures use them as keys for lookupVariable and for the argument binding.
        /// </summary>
        [Serializable]
        public class SymbolNames
        {
            public static SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
            public static SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
            public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
            public static SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
            public static SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
            public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
            public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
            public static SymbolAtom OriginalStructureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
            public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
            public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
            public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
            public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
            /// <summary>
            /// Name under which each binder stores the single call argument.
            /// </summary>
            public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
            public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
            public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
            public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
            public static SymbolAtom DefIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        }
    }

    namespace RichTextLoadSaveConstants
    {
        /// <summary>
        /// Static data shared by the closures: lists that start as null and are filled on first
        /// use, plus string atoms naming .NET types, enum members and map keys.
        /// </summary>
        [Serializable]
        public class CachedConstants
        {
            /// <summary>
            /// Each null list field is assigned by the first apply that needs it and then reused
            /// unchanged by every later call, since the checks test only for null.
            /// </summary>
            public static Compound PlainTextStreamList = null;
            public static Compound RichTextStreamList = null;
            public static Compound StreamTypeList = null;
            public static Compound ControlExtenderList = null;
            public static Compound ActiveXIntrinsicList = null;
            public static Compound CachedMapList1 = null;
            public static Compound CachedMapList2 = null;
            public static Compound CachedMapList3 = null;
            public static Compound CachedMapList4 = null;
            public static Compound CachedMapList5 = null;
            public static Compound CachedMapList6 = null;
            public static Compound CachedMapList7 = null;
            public static Compound CachedMapList8 = null;
            public static Compound CachedMapList9 = null;
            public static Compound CachedMapList10 = null;
            public static Compound CachedMapList11 = null;
            public static Compound CachedMapList12 = null;
            public static Compound CachedMapList13 = null;
            public static Compound CachedMapList14 = null;
            public static Compound CachedMapList15 = null;
            public static Compound CachedMapList16 = null;
            public static Compound CachedMapList17 = null;
            public static Compound CachedMapList18 = null;
            public static Compound CachedMapList19 = null;
            public static Compound CachedMapList20 = null;
            public static Compound CachedMapList21 = null;
            public static Compound CachedMapList22 = null;
            public static Compound CachedMapList23 = null;
            /// <summary>
            /// String atoms used as list elements; the fully qualified names refer to
            /// System.Windows.Forms enums and their members.
            /// </summary>
            public static StringAtom PlainTextStreamTypeName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.PlainText");
            public static StringAtom RichTextStreamTypeName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.RichText");
            public static StringAtom RichTextStreamTypeEnumName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType");
            public static StringAtom NoHighlightFindsName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.NoHighlight");
            public static StringAtom MatchCaseFindsName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.MatchCase");
            public static StringAtom WholeWordFindsName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.WholeWord");
            public static StringAtom RichTextBoxFindsEnumName = new StringAtom("System.Windows.Forms.RichTextBoxFinds");
            public static StringAtom VerticalScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Vertical");
            public static StringAtom NoneScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.None");
            public static StringAtom HorizontalScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Horizontal");
            public static StringAtom BothScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Both");
            public static StringAtom RichTextBoxScrollBarsEnumName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars");
            public static StringAtom FixedSingleBorderName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
            public static StringAtom Fixed3DBorderName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
            public static StringAtom NoneBorderName = new StringAtom("System.Windows.Forms.BorderStyle.None");
            /// <summary>
            /// Keys placed first in the lists given to epair: TYPEMAPS, INHERITANCE and
            /// ACTIVEXTOINTRINSIC each label one of the three entries built by the main closure.
            /// </summary>
            public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
            public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
            public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
            public static StringAtom BorderStyleEnumName = new StringAtom("System.Windows.Forms.BorderStyle");
            public static StringAtom ActiveXIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
            public static StringAtom PlaceholderAtom = new StringAtom("");
        }
    }
}
