/*
 * Holds named atoms for a Lisp-style rule runtime as public static fields on two holder classes,
 * so other code can reach a symbol or string atom through a field instead of building it again.
 * The first class resolves each symbol by passing its text to SymbolTable.getSymbol; the second
 * builds its string atoms directly with the StringAtom constructor. Every field gets its value in
 * its class's static initializer, which the runtime runs once, in field order, the first time the
 * class is touched. Neither class has instance state, so creating one changes nothing. The fields
 * are not readonly, so code that assigns one changes what every later reader of that field gets.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules {
    using System;
    
    
    /// <summary>
    ///This is a root of all the symbols
    ///</summary>
    [System.Serializable()]
    public class SymbolCatalog {
        
        /// <summary>
        /// Takes no arguments and does nothing, because every member of this class is static and an
        /// instance has nothing to hold. The symbol fields below do not depend on this constructor:
        /// they are filled by the static initializer, which runs before the first access to any
        /// static member or the first construction, whichever comes first. Each field calls
        /// SymbolTable.getSymbol once, in the order written. If any of those calls throws, the
        /// runtime raises a TypeInitializationException, and later uses of this class fail the same
        /// way for the rest of the application domain. The Serializable attribute has no effect on
        /// these fields, because runtime serializers write only instance fields.
        /// </summary>
        public SymbolCatalog() {
        }

        /// <summary>
        ///Symbol: *command-line-arguments*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
        
        /// <summary>
        ///Symbol: %variable-list
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
        
        /// <summary>
        ///Symbol: v1
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v1");
        
        /// <summary>
        ///Symbol: v2
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v2");
        
        /// <summary>
        ///Symbol: %variable
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        
        /// <summary>
        ///Symbol: %var
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        
        /// <summary>
        ///Symbol: init-opt
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-opt");
        
        /// <summary>
        ///Symbol: s3
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        
        /// <summary>
        ///Symbol: segment-includes?
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        
        /// <summary>
        ///Symbol: %args
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        
        /// <summary>
        ///Symbol: %property
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
        
        /// <summary>
        ///Symbol: %class
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
        
        /// <summary>
        ///Symbol: %-//
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentDashMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-//");
        
        /// <summary>
        ///Symbol: comment
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment");
        
        /// <summary>
        ///Symbol: %//
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
        
        /// <summary>
        ///Symbol: recover-comment-inline-with-auto-property-var
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecoverInlineCommentAutoPropVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("recover-comment-inline-with-auto-property-var");
        
        /// <summary>
        ///Symbol: elements
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
        
        /// <summary>
        ///Symbol: %private
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
        
        /// <summary>
        ///Symbol: prop-is-private?
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropIsPrivatePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-is-private?");
        
        /// <summary>
        ///Symbol: property-parts
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyParts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-parts");
        
        /// <summary>
        ///Symbol: segment-flatten
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        
        /// <summary>
        ///Symbol: property-parts->auto-props
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyPartsToAutoProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-parts->auto-props");
        
        /// <summary>
        ///Symbol: code-to-remove
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeToRemove = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-to-remove");
        
        /// <summary>
        ///Symbol: dotnet-comment-statement
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");
        
        /// <summary>
        ///Symbol: %seq-simple
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSimpleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-simple");
        
        /// <summary>
        ///Symbol: %seq
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        
        /// <summary>
        ///Symbol: %set-property
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
        
        /// <summary>
        ///Symbol: %get-property
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
        
        /// <summary>
        ///Symbol: comments2
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments2");
        
        /// <summary>
        ///Symbol: prop-func
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-func");
        
        /// <summary>
        ///Symbol: comments1
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");
        
        /// <summary>
        ///Symbol: extract-property-comments
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractPropertyComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-property-comments");
        
        /// <summary>
        ///Symbol: %blank-line
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
        
        /// <summary>
        ///Symbol: lines
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lines");
        
        /// <summary>
        ///Symbol: s
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimpleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        /// <summary>
        ///Symbol: remove-blanks
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveBlanks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-blanks");
        
        /// <summary>
        ///Symbol: property-part
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyPart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-part");
        
        /// <summary>
        ///Symbol: p2
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Part2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        
        /// <summary>
        ///Symbol: args
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        
        /// <summary>
        ///Symbol: code
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        
        /// <summary>
        ///Symbol: puthash
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        
        /// <summary>
        ///Symbol: standard-field-options
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        
        /// <summary>
        ///Symbol: string-append
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        
        /// <summary>
        ///Symbol: list*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        
        /// <summary>
        ///Symbol: *maps-table*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
        
        /// <summary>
        ///Symbol: include-values-in-table
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        
        /// <summary>
        ///Symbol: &prop-get
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropGetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-get");
        
        /// <summary>
        ///Symbol: p1
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Part1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        
        /// <summary>
        ///Symbol: prop-name
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        
        /// <summary>
        ///Symbol: &seq
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        
        /// <summary>
        ///Symbol: &id
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        /// <summary>
        ///Symbol: &set
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
        
        /// <summary>
        ///Symbol: &=
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        
        /// <summary>
        ///Symbol: vb-comment-statement
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
        
        /// <summary>
        ///Symbol: vb-blank-statement
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBlankStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-blank-statement");
        
        /// <summary>
        ///Symbol: &arg-list
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
        
        /// <summary>
        ///Symbol: &arg
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
        
        /// <summary>
        ///Symbol: val-opt
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-opt");
        
        /// <summary>
        ///Symbol: param-name
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
        
        /// <summary>
        ///Symbol: &void
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
        
        /// <summary>
        ///Symbol: &prop-set
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set");
        
        /// <summary>
        ///Symbol: &prop-let
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropLetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let");
        
        /// <summary>
        ///Symbol: prop
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
        
        /// <summary>
        ///Symbol: matches-var-with-auto-property?
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchesVarWithAutoPropertyPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("matches-var-with-auto-property?");
        
        /// <summary>
        ///Symbol: &object
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
        
        /// <summary>
        ///Symbol: &variant
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        
        /// <summary>
        ///Symbol: type2
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
        
        /// <summary>
        ///Symbol: type1
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        
        /// <summary>
        ///Symbol: autoprops-match-types?
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutopropsMatchTypesPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("autoprops-match-types?");
        
        /// <summary>
        ///Symbol: &vb-object-user-control
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectUserControlMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-user-control");
        
        /// <summary>
        ///Symbol: &vb-class
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbClassMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-class");
        
        /// <summary>
        ///Symbol: &vb-attribute
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
        
        /// <summary>
        ///Symbol: &vb-module
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModuleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-module");
        
        /// <summary>
        ///Symbol: s1
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        
        /// <summary>
        ///Symbol: s2
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        
        /// <summary>
        ///Symbol: module-name
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
        
        /// <summary>
        ///Symbol: trigger-var-to-auto-prop-if-applies
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TriggerVarToAutoPropIfApplies = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trigger-var-to-auto-prop-if-applies");
        
        /// <summary>
        ///Symbol: last
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Last = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last");
        
        /// <summary>
        ///Symbol: *pre-processing-phase*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessingPhase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-processing-phase*");
        
        /// <summary>
        ///Symbol: *generate-csharp*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        
        /// <summary>
        ///Symbol: *var-to-auto-prop*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarToAutoProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*var-to-auto-prop*");
        
        /// <summary>
        ///Symbol: gethash
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        
        /// <summary>
        ///Symbol: null?
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        
        /// <summary>
        ///Symbol: &dim-list
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
        
        /// <summary>
        ///Symbol: &dim
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
        
        /// <summary>
        ///Symbol: var-name
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        
        /// <summary>
        ///Symbol: type
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        /// <summary>
        ///Symbol: &private
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
        
        /// <summary>
        ///Symbol: &vb-object-form
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectFormMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-form");
        
        /// <summary>
        ///Symbol: segment
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        /// <summary>
        ///Symbol: callxoperator
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        ///Symbol: original-structure
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        /// <summary>
        ///Symbol: functor
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        ///Symbol: rest
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        /// <summary>
        ///Symbol: map-segment
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        /// <summary>
        ///Symbol: new-rest
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        /// <summary>
        ///Symbol: x
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        ///Symbol: eval
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        /// <summary>
        ///Symbol: result
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        /// <summary>
        ///Symbol: eval-depth-first
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        ///Symbol: *deff-identation*
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    
    /// <summary>
    ///This is a root of all the strings
    ///</summary>
    [System.Serializable()]
    public class StringConstants {
        
        /// <summary>
        /// Empty for the same reason as the symbol holder: the class holds only static StringAtom
        /// fields, so an instance carries no data, and serializing one writes nothing. Each of the
        /// three fields is built once with new StringAtom when the class is first used, and readers
        /// then share that one object. The fields are public and not readonly, so assigning one
        /// replaces the atom for every later reader. Code that needs its own atom with one of these
        /// texts must construct a new StringAtom rather than change the shared one. Building these
        /// atoms never calls the symbol table.
        /// </summary>
        public StringConstants() {
        }

        /// <summary>
        ///StringAtom: .
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        
        /// <summary>
        ///StringAtom: VB_Name
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbNameAttribute = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_Name");
        
        /// <summary>
        ///StringAtom: 
        ///</summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReservedString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
