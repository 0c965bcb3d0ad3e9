/*
 * Builds Kablok-runtime closures that describe how a VB6 RichTextBox control and two of its
 * members are mapped, alongside a holder of string atoms naming Windows Forms types and values.
 * Each closure's apply takes exactly one argument, binds it in a new frame over its captured
 * environment, and builds its result by calling functions looked up there by symbol. The control
 * closure gathers five pair entries for extend, while the AboutBox and Appearance closures send
 * their member name through segment to the not-upgraded logger. List constants live in static
 * RichTextMappings fields, built on first use and then reused.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SjdiUfyuCpy_NpvtfQpjoufsDpotubout_drarovel {
    using _linenumber_ = System.Int32;
    using Console = System.Console;
    using _string_ = System.String;
    using _boolean_ = System.Boolean;
    using _double_ = System.Double;
    using _object_ = System.Object;
    using _decimal_ = System.Decimal;
    using _char_ = System.Char;
    using _bool_ = System.Boolean;
    /// <summary>
    /// Static holder of prebuilt atoms with no instance state, so every member is read through the
    /// type itself.
    /// </summary>
    [Serializable()]
    public class SexpConstants
    {
        /// <summary>
        /// Each Compound slot starts as null and this type never assigns it, so code reading one
        /// must handle null until it has been set elsewhere.
        /// </summary>
        public static Compound CompoundMap103 = null;
        public static Compound CompoundMap104 = null;
        public static Compound CompoundMap105 = null;
        public static Compound CompoundMap106 = null;
        public static Compound CompoundMap107 = null;
        public static Compound CompoundMap108 = null;
        public static Compound CompoundMap109 = null;
        public static Compound CompoundMap110 = null;
        public static Compound CompoundMap111 = null;
        public static Compound CompoundMap112 = null;
        public static Compound CompoundMap113 = null;
        public static Compound CompoundMap114 = null;
        public static Compound CompoundMap115 = null;
        public static Compound CompoundMap116 = null;
        public static Compound CompoundMap117 = null;
        public static Compound CompoundMap118 = null;
        public static Compound CompoundMap119 = null;
        public static Compound CompoundMap120 = null;
        public static Compound CompoundMap121 = null;
        public static Compound CompoundMap122 = null;
        public static Compound CompoundMap123 = null;
        public static Compound CompoundMap124 = null;
        public static Compound CompoundMap125 = null;
        public static Compound CompoundMap126 = null;
        public static Compound CompoundMap127 = null;
        public static Compound CompoundMap128 = null;
        public static Compound CompoundMap129 = null;
        public static Compound CompoundMap130 = null;
        public static Compound CompoundMap131 = null;
        public static Compound CompoundMap132 = null;
        public static Compound CompoundMap133 = null;
        public static Compound CompoundMap134 = null;
        public static Compound CompoundMap135 = null;
        public static Compound CompoundMap136 = null;
        public static Compound CompoundMap137 = null;
        public static Compound CompoundMap138 = null;
        public static Compound CompoundMap139 = null;
        public static Compound CompoundMap140 = null;
        public static Compound CompoundMap141 = null;
        public static Compound CompoundMap142 = null;
        public static Compound CompoundMap143 = null;
        public static Compound CompoundMap144 = null;
        public static Compound CompoundMap145 = null;
        public static Compound CompoundMap146 = null;
        public static Compound CompoundMap147 = null;
        public static Compound CompoundMap148 = null;
        public static Compound CompoundMap149 = null;
        public static Compound CompoundMap150 = null;
        public static Compound CompoundMap151 = null;
        public static Compound CompoundMap152 = null;
        public static Compound CompoundMap153 = null;
        public static Compound CompoundMap154 = null;
        /// <summary>
        /// Each atom wraps the full qualified text of a Windows Forms name and is created once when
        /// the type is initialized, so every use shares one instance per name instead of allocating
        /// a new atom.
        /// </summary>
        public static StringAtom CursorsUpArrowName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static StringAtom CursorsSizeWEName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom CursorsSizeNWSEName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom CursorsSizeNSName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom CursorsSizeNESWName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom CursorsSizeAllName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static StringAtom CursorsNoName = new StringAtom("System.Windows.Forms.Cursors.No");
        public static StringAtom CursorsIBeamName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom CursorsWaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom CursorsDefaultName = new StringAtom("System.Windows.Forms.Cursors.Default");
        public static StringAtom CursorsCrossName = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom CursorsHelpName = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom CursorsAppStartingName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static StringAtom CursorsArrowName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        /// <summary>
        /// Unlike its neighbours, this name is a bare identifier rather than a qualified Windows
        /// Forms name.
        /// </summary>
        public static StringAtom RtfCustomName = new StringAtom("rtfCustom");
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        public static StringAtom HorizontalAlignmentRightName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom HorizontalAlignmentLeftName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom HorizontalAlignmentCenterName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        public static StringAtom StreamTypePlainTextName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.PlainText");
        public static StringAtom StreamTypeRichTextName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.RichText");
        public static StringAtom StreamTypeName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType");
        public static StringAtom FindsNoHighlightName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.NoHighlight");
        public static StringAtom FindsMatchCaseName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.MatchCase");
        public static StringAtom FindsWholeWordName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.WholeWord");
        public static StringAtom FindsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxFinds");
        public static StringAtom ScrollBarsVerticalName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Vertical");
        public static StringAtom ScrollBarsNoneName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.None");
        public static StringAtom ScrollBarsHorizontalName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Horizontal");
        public static StringAtom ScrollBarsBothName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Both");
        public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars");
        public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// These upper-case keys and the underscore-prefixed name are plain labels, not Windows
        /// Forms names.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyName = new StringAtom("");
    }
}
namespace Zenletia.VBUpgrade.Maps
{
    using _linenumber_ = System.Int32;
    using Console = System.Console;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using _string_ = System.String;
    using _boolean_ = System.Boolean;
    using _double_ = System.Double;
    using _object_ = System.Object;
    using _decimal_ = System.Decimal;
    using _char_ = System.Char;
    using _bool_ = System.Boolean;
    /// <summary>
    /// Closure for the RichTextBox control itself; calling it with one value returns whatever the
    /// environment's extend function produces from the control's mapping entries.
    /// </summary>
    [Serializable()]
    public class RichTextLib_RichTextBox : ClosureAtom
    {
        #region General Members
        public RichTextLib_RichTextBox(Environment env): base(env)
        {
        }

        /// <summary>
        /// Binds the single argument as X, then builds five entries in a fixed order: extender
        /// pairing, ActiveX-to-intrinsic pairing, inheritance, type maps and default properties,
        /// and hands them to extend as one list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment current_env = null;
            Flowable argStream = BindSingleArgument(args, current_env, globals);
            // An empty stream means args did not hold exactly one item, as with () or (a b), and
            // either case ends in this exception instead of a mapping.
            if (argStream == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The frame holding the binding is layered on the environment captured at
            // construction, so the lookups below resolve against it.
            current_env = env.adjoin((Frame)argStream.getHead());
            Flowable extend = current_env.lookupVariable(SymbolCatalog.ExtendSymbol);
            // Each cached list is created only while its field is still null, so the first call
            // builds it and later calls reuse that same object.
            if (RichTextMappings.CompoundMap101 == null)
            {
                RichTextMappings.CompoundMap101 = new Compound(RichTextMappings.Vb6ActiveXToIntrinsicName, new Compound(RichTextMappings.VBControlExtenderName, Compound.nil));
            }
            // Calls the pair function with a two-item list of the VB6 ActiveX-to-intrinsic name
            // and the VB control extender name; the result becomes the first entry handed to
            // extend.
            Flowable extenderEntry = current_env.lookupVariable(SymbolCatalog.EpairSymbol).apply(RichTextMappings.CompoundMap101, null, globals);
            if (RichTextMappings.CompoundMap100 == null)
            {
                RichTextMappings.CompoundMap100 = new Compound(RichTextMappings.ActiveXToIntrinsicName, new Compound(RichTextMappings.RichTextBoxTypeName, Compound.nil));
            }
            // Second entry: the same pair function applied to the ActiveX-to-intrinsic name and
            // the RichTextBox type name.
            Flowable intrinsicEntry = current_env.lookupVariable(SymbolCatalog.EpairSymbol).apply(RichTextMappings.CompoundMap100, null, globals);
            // The pair function is looked up again for each remaining entry instead of reusing an
            // earlier local.
            Flowable inheritancePair = current_env.lookupVariable(SymbolCatalog.EpairSymbol);
            Flowable typeMarker = current_env.lookupVariable(SymbolCatalog.TypeMarker);
            if (RichTextMappings.CompoundMap099 == null)
            {
                RichTextMappings.CompoundMap099 = new Compound(RichTextMappings.VBControlExtenderName, Compound.nil);
            }
            // Third entry: the type marker function is applied to a one-item list of the extender
            // name, and its result is placed behind the inheritance name, giving (inheritance-name
            // marker-result), before that list is paired.
            Flowable inheritanceEntry = inheritancePair.apply(RichTextMappings.InheritanceName.crossCons(typeMarker.apply(RichTextMappings.CompoundMap099, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable typeMapsPair = current_env.lookupVariable(SymbolCatalog.EpairSymbol);
            Flowable constructorKeyword = current_env.lookupVariable(SymbolCatalog.ConstructorKeyword);
            if (RichTextMappings.CompoundMap098 == null)
            {
                RichTextMappings.CompoundMap098 = new Compound(RichTextMappings.RichTextBoxTypeName, Compound.nil);
            }
            // Fourth entry has the same shape, with the constructor keyword applied to the
            // RichTextBox type name and the result paired under the type-maps name.
            Flowable typeMapsEntry = typeMapsPair.apply(RichTextMappings.TypeMapsName.crossCons(constructorKeyword.apply(RichTextMappings.CompoundMap098, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable defaultsPair = current_env.lookupVariable(SymbolCatalog.EpairSymbol);
            if (RichTextMappings.CompoundMap097 == null)
            {
                // Fifth entry pairs the default-properties name with the text-RTF name and is only
                // built inline on the return line.
                RichTextMappings.CompoundMap097 = new Compound(RichTextMappings.DefaultPropertiesName, new Compound(RichTextMappings.TextRtfName, Compound.nil));
            }
            // The crossCons chain ends in Compound.nil, so extend receives a five-item list in the
            // order the entries were built.
            return extend.apply(extenderEntry.crossCons(intrinsicEntry.crossCons(inheritanceEntry.crossCons(typeMapsEntry.crossCons(defaultsPair.apply(RichTextMappings.CompoundMap097, null, globals).crossCons(Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Accepts only a one-item argument list; on success it returns a frame binding X to that
        /// item, otherwise the shared empty stream that apply turns into an exception.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            // Compound.nil covers zero items and a non-nil cdr covers two or more; for (a) the cdr
            // is nil, so control falls through to the binding.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The new binding goes into the empty frame, so the returned frame holds X alone.
            result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Closure for the AboutBox member, which this mapping reports as not upgraded instead of
    /// translating it.
    /// </summary>
    [Serializable()]
    public class RichTextLib_RichTextBox_AboutBox : ClosureAtom
    {
        #region General Members
        public RichTextLib_RichTextBox_AboutBox(Environment env): base(env)
        {
        }

        /// <summary>
        /// Same one-argument contract and exception as the control closure, but the value is bound
        /// as E.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment current_env = null;
            Flowable argStream = BindSingleArgument(args, current_env, globals);
            if (argStream == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            current_env = env.adjoin((Frame)argStream.getHead());
            Flowable logWasNotUpgraded = current_env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
            Flowable segment = current_env.lookupVariable(SymbolCatalog.SegmentSymbol);
            if (RichTextMappings.CompoundMap096 == null)
            {
                RichTextMappings.CompoundMap096 = new Compound(RichTextMappings.AboutBoxName, Compound.nil);
            }
            // The segment result is appended with nil and passed to the not-upgraded logger;
            // whatever the logger returns is then called with a one-item list holding E, so that
            // return value must itself be callable.
            return logWasNotUpgraded.apply(segment.apply(RichTextMappings.CompoundMap096, null, globals).crossAppend(Compound.nil), null, globals).apply(current_env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Matches the control's binder except for the binding name, which apply reads back as E on
        /// its return line.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            result = result.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable)exp.car));
            return result;
        }
        #endregion
    }
    
    /// <summary>
    /// Closure for the Appearance member; it follows the AboutBox flow step for step, differing
    /// only in the name handed to segment.
    /// </summary>
    [Serializable()]
    public class RichTextLib_RichTextBox_Appearance : ClosureAtom
    {
        #region General Members
        public RichTextLib_RichTextBox_Appearance(Environment env): base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment current_env = null;
            Flowable argStream = BindSingleArgument(args, current_env, globals);
            if (argStream == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            current_env = env.adjoin((Frame)argStream.getHead());
            Flowable logWasNotUpgraded = current_env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
            Flowable segment = current_env.lookupVariable(SymbolCatalog.SegmentSymbol);
            // Cached in its own field, apart from the AboutBox list, so each member logs its own
            // name.
            if (RichTextMappings.CompoundMap095 == null)
            {
                RichTextMappings.CompoundMap095 = new Compound(RichTextMappings.AppearanceName, Compound.nil);
            }
            // As with AboutBox, the log step runs first and the bound E value only reaches the
            // callable it returns.
            return logWasNotUpgraded.apply(segment.apply(RichTextMappings.CompoundMap095, null, globals).crossAppend(Compound.nil), null, globals).apply(current_env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Rejects an empty list or one with two or more items by returning the empty stream, which
        /// apply checks before touching the frame.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // E is bound here because the return line of apply looks up ESymbol, not X.
            result = result.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable)exp.car));
            return result;
        }
        #endregion
    }
}
