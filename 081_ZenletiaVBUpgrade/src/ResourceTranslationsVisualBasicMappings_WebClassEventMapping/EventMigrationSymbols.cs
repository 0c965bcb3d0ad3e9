/*
 * Interns the symbols that the event-migration closures use as frame variable names and as
 * operator names they look up in the environment. These include functor, rest, new-rest, x,
 * result, eval, eval-depth-first, map-segment and original-structure. The remaining symbols name
 * correction rules, tables and settings. Each field is filled once by SymbolTable.getSymbol when
 * the type initializes.
 */
namespace Zenletia.VBUpgrade.ResourceTranslationsVisualBasicMappings_WebClassEventMapping
{
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    [Serializable()]
    public class EventMigrationSymbols
    {
        public static SymbolAtom CallCorrectionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wbccalleventmigration-correction-not-supported");
        public static SymbolAtom DeclarationCorrectionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wbcdeclarationeventmigration-correction-not-supported");
        public static SymbolAtom CallCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wbccalleventmigration-correction");
        public static SymbolAtom DefaultCallMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-wbceventmigration-call");
        public static SymbolAtom DeclarationDefaultCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wbcdeclarationeventmigration-defaultcorrection");
        public static SymbolAtom DefaultDeclarationMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-wbceventmigration-declaration");
        public static SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        public static SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        /// <summary>
        /// functor and rest are bound by MatchFunctor and MatchRest and then read by EvaluateCall.
        /// </summary>
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        /// <summary>
        /// new-rest holds the output of map-segment and becomes the argument list the evaluated
        /// functor is applied to.
        /// </summary>
        public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// x is the variable each single-argument rule binds its only argument to.
        /// </summary>
        public static SymbolAtom ArgumentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static SymbolAtom Evaluate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        /// <summary>
        /// result is defined in the environment by EvaluateCall and EvaluateDeclaration and read
        /// straight back as their return value.
        /// </summary>
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static SymbolAtom EvaluateDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// original-structure holds the whole matched call expression alongside its functor and
        /// rest.
        /// </summary>
        public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        public static SymbolAtom VbEventsMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vbevents-mapping-table*");
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        /// <summary>
        /// The closure compares exp with this field using ==, so the check succeeds only for the
        /// same atom instance that getSymbol returned here.
        /// </summary>
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
