/*
 * Looks up a fixed set of symbols in the Kablok runtime SymbolTable and exposes each one as a
 * public static field, so other code can refer to a symbol by field name instead of repeating its
 * string key. Each field is filled by its own getSymbol call in a static field initializer.
 * Because the class declares no static constructor, the runtime runs all these initializers in
 * source order at some point before the first static field is read. The fields are not readonly,
 * so one assignment anywhere changes the value every reader sees. No instance state exists, so the
 * class serves only as a holder for these shared values.
 */
namespace Zenletia.VBUpgrade.ClosureRules {
    using Zenletia.VBUpgrade;
    using System;
    
    
    /// <summary>
    /// Serializing an instance carries no data, because every field declared here is static and
    /// static fields are not part of an object's serialized state.
    /// </summary>
    [System.Serializable()]
    public class EventMigrationSymbols {
        
        /// <summary>
        /// Creating an instance does no symbol lookups and copies nothing, because the fields below
        /// are static. Exactly one set of them exists however many instances are made.
        /// </summary>
        public EventMigrationSymbols() {
        }
        
        /// <summary>
        /// If any getSymbol call in this list throws, the whole type initializer fails. Every later
        /// access to any field of this class then raises TypeInitializationException, not just
        /// access to the field whose lookup failed. Each key is passed exactly as written, so
        /// renaming a field leaves its symbol unchanged, while editing a string changes which
        /// symbol the field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateDataValidateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-data-validate-to-wfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationNoMigrateFrameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-frame");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SstabEventClickSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sstab-eventclickcorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMdiFormActivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmdiformactivate-correction");
        
        /// <summary>
        /// Like most keys in this list, this one ends in "-correction". Its prefix is
        /// "rubycallevent", while several neighbouring keys use "rubyevent"; keep the prefix intact
        /// when editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventParamDiffMsgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventparamdiffmsg-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationFunForUnloadSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrationfunforunload");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWithIsInitializingVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-withisinitializingvar");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventQueryUnloadSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventqueryunload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QueryUnloadCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("queryunloadcorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormDeactivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformdeactivate-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventFormActivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventformactivate-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormActivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformactivate-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventParamValidateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventparamvalidateevent-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventValidateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvalidate-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateFormTerminateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-ruby-formterminate-to-wfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventLoadFormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventloadform");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationFunForLoadSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrationfunforload");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventPaintSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventpaint-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PaintCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paintcorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWinFormsEventNotSupportedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-winforms-event-not-supported");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventNoMigrateCustomMessageSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-custommessage");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventMouseCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMouseCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventKeyPressSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeypress-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventKeyPressSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeypress-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventKeyUpDownSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventKeyUpDownSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventToWfcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-towfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateFormInitializeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-ruby-forminitialize-to-wfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventLeaveSameArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-leavethesameargs");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDragEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdragevent-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDragHandlerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdrageventhandler-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationNewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFunSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventJustChangeDefaultWfcArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFunSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventNoMigrateToWfcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventNoMigrateToWfcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        
        /// <summary>
        /// From here to the end, most keys are short general words rather than event-specific
        /// names. Each is still looked up once, in source order, during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        
        /// <summary>
        /// The asterisk is part of the key, so "list*" is passed as five characters. It is not a
        /// pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventsMappingTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vbevents-mapping-table*");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        /// <summary>
        /// The key is the single character "x". The field name only mirrors that string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// This is the last initializer to run in source order. Once it completes, every field in
        /// the class has been assigned its looked-up symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
