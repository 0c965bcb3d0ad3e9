/*
 * Holds a fixed set of symbol atoms, each obtained from SymbolTable.getSymbol with a lower-case,
 * hyphenated text and exposed as a public static field. C# code can then use these symbols by
 * field name instead of repeating the string. The runtime runs the static initializer in
 * declaration order before the first access to any member, and that initializer sets every field.
 * Several texts come in pairs for the same event kind, one starting "rubycallevent" and one
 * starting "rubyevent", such as scroll, change, item check, mouse, drag, key press and key
 * up/down.
 */
namespace Zenletia.VBUpgrade.Closures9 {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    
    
    /// <summary>
    /// The class is marked serializable but declares only static fields. Serialization covers
    /// instance state, so none of these symbols is carried in a serialized object.
    /// </summary>
    [Serializable()]
    public class EventMappingSymbols {
        
        /// <summary>
        /// Each field name is a PascalCase rendering of its text, but the rendering is not uniform.
        /// Here "&amp;" in the text becomes "And" in the name. Any code that matches these symbols
        /// by text must use the string exactly as written.
        /// </summary>
        public static SymbolAtom RubyEventValidateActionAndSaveCorrection = SymbolTable.getSymbol("rubyeventvalidate-action&save-correction");
        
        public static SymbolAtom RubyEventCorrectionWithIsInitializingVar = SymbolTable.getSymbol("rubyeventcorrection-withisinitializingvar");
        
        public static SymbolAtom RubyCallEventScrollEventMigration = SymbolTable.getSymbol("rubycalleventscrollevent-migration");
        
        public static SymbolAtom RubyEventScrollEventMigration = SymbolTable.getSymbol("rubyeventscrollevent-migration");
        
        public static SymbolAtom RubyCallEventChangeEventMigration = SymbolTable.getSymbol("rubycalleventchangeevent-migration");
        
        public static SymbolAtom RubyEventChangeEventMigration = SymbolTable.getSymbol("rubyeventchangeevent-migration");
        
        public static SymbolAtom RubyCallEventPaintCorrection = SymbolTable.getSymbol("rubycalleventpaint-correction");
        
        /// <summary>
        /// Unlike its neighbour RubyCallEventPaintCorrection, this text has no "rubyevent" prefix
        /// and no hyphen before "correction". The field name follows the text rather than the
        /// pattern of the surrounding fields.
        /// </summary>
        public static SymbolAtom PaintCorrection = SymbolTable.getSymbol("paintcorrection");
        
        /// <summary>
        /// This text is one unbroken word, "optionbuttonclickcorrection", with no hyphen before
        /// "correction". Typing it in the hyphenated style of the other texts would give a
        /// different string.
        /// </summary>
        public static SymbolAtom OptionButtonClickCorrection = SymbolTable.getSymbol("optionbuttonclickcorrection");
        
        public static SymbolAtom RubyEventMenuItemClickCorrection = SymbolTable.getSymbol("rubyeventmenuitemclick-correction");
        
        public static SymbolAtom RubyCallEventItemCheckCorrection = SymbolTable.getSymbol("rubycalleventitemcheck-correction");
        
        public static SymbolAtom RubyEventItemCheckCorrection = SymbolTable.getSymbol("rubyeventitemcheck-correction");
        
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfcFrame = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-frame");
        
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfcDirListScroll = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-dirlistscroll");
        
        public static SymbolAtom RubyEventCheckBoxCorrection = SymbolTable.getSymbol("rubyeventcheckbox-correction");
        
        public static SymbolAtom RubyCallEventFunWithMsgCorrection = SymbolTable.getSymbol("rubycalleventfun-withmsg-correction");
        
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfcComboBoxDblClick = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-comboboxdblclick");
        
        public static SymbolAtom RubyEventChangeEventToTextChangedCorrection = SymbolTable.getSymbol("rubyeventchangeeventtotextchanged-correction");
        
        public static SymbolAtom RubyCallEventComboBoxClickCorrection = SymbolTable.getSymbol("rubycalleventcomboboxclick-correction");
        
        /// <summary>
        /// The hyphens here sit after "rubyevent" and around "to". The other "rubyevent" texts join
        /// their words without hyphens, so this spelling must be copied exactly.
        /// </summary>
        public static SymbolAtom RubyEventClickToSelectedIndexChangedMigration = SymbolTable.getSymbol("rubyevent-click-to-selectedindexchanged-migration");
        
        public static SymbolAtom RubyCallEventParamValidateEventCorrection = SymbolTable.getSymbol("rubycalleventparamvalidateevent-correction");
        
        public static SymbolAtom RubyEventValidateCorrection = SymbolTable.getSymbol("rubyeventvalidate-correction");
        
        /// <summary>
        /// The text begins with "logm-", while the field name begins with "Log". The field name
        /// alone does not give the text.
        /// </summary>
        public static SymbolAtom LogWinFormsEventNotSupported = SymbolTable.getSymbol("logm-winforms-event-not-supported");
        
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfcCustomMessage = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-custommessage");
        
        /// <summary>
        /// In this name each "&amp;" is dropped rather than spelled "And". So
        /// "mouseup&amp;down&amp;move" becomes MouseUpDownMove, unlike the "action&amp;save"
        /// rendering earlier in the class.
        /// </summary>
        public static SymbolAtom RubyCallEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
        
        public static SymbolAtom RubyEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
        
        public static SymbolAtom RubyCallEventDragEventCorrection = SymbolTable.getSymbol("rubycalleventdragevent-correction");
        
        public static SymbolAtom RubyEventDragEventHandlerCorrection = SymbolTable.getSymbol("rubyeventdrageventhandler-correction");
        
        /// <summary>
        /// This text differs from the one behind DefaultRubyEventMigrationFun only by its "-new"
        /// suffix. The two fields are easy to mix up when editing.
        /// </summary>
        public static SymbolAtom DefaultRubyEventMigrationFunNew = SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        
        public static SymbolAtom RubyCallEventKeyPressCorrection = SymbolTable.getSymbol("rubycalleventkeypress-correction");
        
        public static SymbolAtom RubyEventKeyPressCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction");
        
        public static SymbolAtom RubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        
        public static SymbolAtom RubyEventKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        
        public static SymbolAtom RubyCallEventFunNoMigrateToWfc = SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfc = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        
        public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        
        /// <summary>
        /// This text has no suffix, while RubyCallEventDefaultCorrection above ends in
        /// "-correction". The two are separate strings despite their similar names.
        /// </summary>
        public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        
        public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        
        public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        
        public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
        
        /// <summary>
        /// The trailing "*" in "list*" is spelled out as Star in the field name.
        /// </summary>
        public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
        
        /// <summary>
        /// The asterisks around this text are dropped from the field name, so the name does not
        /// show them.
        /// </summary>
        public static SymbolAtom VbEventsMappingTable = SymbolTable.getSymbol("*vbevents-mapping-table*");
        
        public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
        
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The field name keeps the text's spelling "identation" but drops the surrounding
        /// asterisks. The text must stay "*deff-identation*" exactly for lookups by string to
        /// match.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
