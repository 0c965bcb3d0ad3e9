/*
 * Looks up a fixed list of names in SymbolTable once, when the class is initialized, and keeps
 * each returned SymbolAtom in a public static field. Other code can then refer to an atom through
 * a field instead of through its string. No initializer reads another field, so the only thing
 * their order sets is the order of the getSymbol calls. The class holds no instance state, so
 * every use goes through the type name.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{

   /// <summary>
   /// Serialization writes instance fields, and this class has none, so a serialized RuleSymbols
   /// carries no data; the static atoms are neither written nor restored by it.
   /// </summary>
   [Serializable]
   public class RuleSymbols
   {
      /// <summary>
      /// The empty public constructor allows an instance to be created, but every member is static,
      /// so an instance gives no access that the class name does not already give.
      /// </summary>
      public RuleSymbols()
      {
      }

      /// <summary>
      /// Static field initializers run in the order written, each calling getSymbol with its own
      /// literal. With no static constructor, the runtime may run them at any point before the
      /// first static field is read. If any call throws, the type initializer fails, and every
      /// later access to any field of this class throws TypeInitializationException instead of
      /// retrying. Names wrapped in asterisks, such as "*selective-rules-manager*", are passed to
      /// getSymbol with the asterisks included.
      /// </summary>
      public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
      public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
      public static SymbolAtom CommandSymbol = SymbolTable.getSymbol("command");
      public static SymbolAtom ConnectionSymbol = SymbolTable.getSymbol("conection");
      public static SymbolAtom RecordsetsToDataReadersSymbol = SymbolTable.getSymbol("recordsets-to-datareaders");
      public static SymbolAtom RestIfSymbol = SymbolTable.getSymbol("rest-if");
      /// <summary>
      /// Field names end in the same digit as their string, so If2Symbol holds "if2" and If1Symbol
      /// holds "if1". The same pairing holds for P1Symbol and P2Symbol, S1Symbol to S3Symbol,
      /// Sch2Symbol, and LoopCode1Symbol and LoopCode2Symbol, so a field can be found from the
      /// string it looks up.
      /// </summary>
      public static SymbolAtom If2Symbol = SymbolTable.getSymbol("if2");
      public static SymbolAtom If1Symbol = SymbolTable.getSymbol("if1");
      public static SymbolAtom DataReaderMapSymbol = SymbolTable.getSymbol("data-reader-map");
      /// <summary>
      /// This field and DataReadersRecursiveTransformationSymbol further down are separate lookups:
      /// this string has the "-prepare" suffix and that one does not, so they hold different atoms
      /// from getSymbol.
      /// </summary>
      public static SymbolAtom DataReadersRecursiveTransformationPrepareSymbol = SymbolTable.getSymbol("datareaders-recursive-transformation-prepare");
      public static SymbolAtom DataReaderDiscardedMemberSymbol = SymbolTable.getSymbol("datareader-discarded-member");
      public static SymbolAtom UpgradeTodoSymbol = SymbolTable.getSymbol(":upgrade-todo");
      /// <summary>
      /// Operator strings such as ":&lt;&gt;", ":&gt;" and ":==" keep the operator's own characters
      /// after the colon, while the field name spells the operator out in words.
      /// </summary>
      public static SymbolAtom NotEqualOperatorSymbol = SymbolTable.getSymbol(":<>");
      public static SymbolAtom GreaterThanOperatorSymbol = SymbolTable.getSymbol(":>");
      public static SymbolAtom CompOpSymbol = SymbolTable.getSymbol("comp-op");
      public static SymbolAtom NewSymbol = SymbolTable.getSymbol(":new");
      public static SymbolAtom ParamSymbol = SymbolTable.getSymbol(":param");
      public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
      public static SymbolAtom InitOptSymbol = SymbolTable.getSymbol("init-opt");
      /// <summary>
      /// The fields are public and not readonly. An assignment to one from anywhere replaces its
      /// atom for every later reader, and code that compares against a field sees whatever the
      /// field holds at the moment it is read.
      /// </summary>
      public static SymbolAtom GenerateCSharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
      public static SymbolAtom NothingSymbol = SymbolTable.getSymbol(":nothing");
      public static SymbolAtom RsNameSymbol = SymbolTable.getSymbol("rs-name");
      public static SymbolAtom DataReaderCallExceptionsSymbol = SymbolTable.getSymbol("datareader-call-exceptions");
      public static SymbolAtom AcceptedStructSymbol = SymbolTable.getSymbol("accepted-struct");
      public static SymbolAtom RemoveSymbol = SymbolTable.getSymbol(":remove");
      public static SymbolAtom TheCloseCallSymbol = SymbolTable.getSymbol("the-close-call");
      public static SymbolAtom ForEachSymbol = SymbolTable.getSymbol(":for-each");
      public static SymbolAtom ForElemSymbol = SymbolTable.getSymbol(":for-elem");
      public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
      public static SymbolAtom IterationRowRefSymbol = SymbolTable.getSymbol("iteration-row-ref");
      /// <summary>
      /// The question mark belongs to the lookup string here, as it does in "null?", "eq?",
      /// "are-changes?", "eval-first?" and the two "is-eof" names below. EqualSymbol ("equal?") and
      /// EqSymbol ("eq?") are therefore two distinct strings.
      /// </summary>
      public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
      public static SymbolAtom NewCodeSymbol = SymbolTable.getSymbol("new-code");
      public static SymbolAtom TerminalAstSymbol = SymbolTable.getSymbol("terminal-ast");
      public static SymbolAtom SqlDataReaderNotSupportedMethodSymbol = SymbolTable.getSymbol("p-sqldatareader-not-supported-method");
      public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
      public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
      public static SymbolAtom NullSymbol = SymbolTable.getSymbol("null?");
      public static SymbolAtom P1Symbol = SymbolTable.getSymbol("p1");
      public static SymbolAtom P2Symbol = SymbolTable.getSymbol("p2");
      public static SymbolAtom OtherMemberSymbol = SymbolTable.getSymbol("other-member");
      public static SymbolAtom FailedStructSymbol = SymbolTable.getSymbol("failed-struct");
      public static SymbolAtom ReferenceToCompleteNameSymbol = SymbolTable.getSymbol("reference->complete-name");
      public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
      public static SymbolAtom ElementsSymbol = SymbolTable.getSymbol("elements");
      public static SymbolAtom EqSymbol = SymbolTable.getSymbol("eq?");
      public static SymbolAtom TransformedElementsSymbol = SymbolTable.getSymbol("transformed-elements");
      public static SymbolAtom AreChangesSymbol = SymbolTable.getSymbol("are-changes?");
      public static SymbolAtom NotSupportedStructSymbol = SymbolTable.getSymbol("not-supported-struct");
      public static SymbolAtom DataReadersRecursiveTransformationSymbol = SymbolTable.getSymbol("datareaders-recursive-transformation");
      /// <summary>
      /// ":do", ":do-while" and ":while" are three separate strings, each with its own field. None
      /// of them is derived from another, so changing one literal leaves the other two untouched.
      /// </summary>
      public static SymbolAtom DoSymbol = SymbolTable.getSymbol(":do");
      public static SymbolAtom EvalFirstSymbol = SymbolTable.getSymbol("eval-first?");
      public static SymbolAtom DoWhileSymbol = SymbolTable.getSymbol(":do-while");
      /// <summary>
      /// AssignSymbol holds ":=", and EqualityOperatorSymbol further down holds ":==". The two
      /// lookup strings differ by one character, so swapping these fields would change which atom a
      /// caller receives.
      /// </summary>
      public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
      public static SymbolAtom LoopCode2Symbol = SymbolTable.getSymbol("loop-code2");
      public static SymbolAtom LoopCode1Symbol = SymbolTable.getSymbol("loop-code1");
      public static SymbolAtom WhileSymbol = SymbolTable.getSymbol(":while");
      public static SymbolAtom S3Symbol = SymbolTable.getSymbol("s3");
      public static SymbolAtom IfCodeSymbol = SymbolTable.getSymbol("if-code");
      public static SymbolAtom Sch2Symbol = SymbolTable.getSymbol("sch2");
      public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
      public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol(":boolean");
      public static SymbolAtom ReadVarNameSymbol = SymbolTable.getSymbol("read-var-name");
      public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
      public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
      public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
      public static SymbolAtom ReadVarSymbol = SymbolTable.getSymbol("read-var");
      public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
      public static SymbolAtom ApplyDataReadersPatternsSymbol = SymbolTable.getSymbol("apply-datareaders-patterns");
      public static SymbolAtom CastSymbol = SymbolTable.getSymbol(":cast");
      public static SymbolAtom TypesSymbol = SymbolTable.getSymbol("types");
      public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
      public static SymbolAtom FieldNameSymbol = SymbolTable.getSymbol("field-name");
      public static SymbolAtom OtherExpSymbol = SymbolTable.getSymbol("other-exp");
      public static SymbolAtom GetFieldNameFromFieldReferenceSymbol = SymbolTable.getSymbol("get-field-name-from-field-reference");
      public static SymbolAtom AndSymbol = SymbolTable.getSymbol(":and");
      public static SymbolAtom OrSymbol = SymbolTable.getSymbol(":or");
      public static SymbolAtom ConditionsSymbol = SymbolTable.getSymbol("conditions");
      public static SymbolAtom PartialResultSymbol = SymbolTable.getSymbol("partial-result");
      public static SymbolAtom ParenSymbol = SymbolTable.getSymbol(":paren");
      public static SymbolAtom NotSymbol = SymbolTable.getSymbol(":not");
      public static SymbolAtom IsEofNegativeConditionSymbol = SymbolTable.getSymbol("is-eof-negative-condition?");
      /// <summary>
      /// This string has two equals signs after the colon. It sits among the condition-related
      /// names such as "is-eof-negative-condition?" and "is-eof-condition?", but it is an
      /// independent lookup like every other field.
      /// </summary>
      public static SymbolAtom EqualityOperatorSymbol = SymbolTable.getSymbol(":==");
      public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
      public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
      public static SymbolAtom ConditionSymbol = SymbolTable.getSymbol("condition");
      public static SymbolAtom IsEofConditionSymbol = SymbolTable.getSymbol("is-eof-condition?");
      public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
      public static SymbolAtom DataReaderBlockSymbol = SymbolTable.getSymbol("data-reader-block");
      public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
      public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
      public static SymbolAtom DataSetBlockSymbol = SymbolTable.getSymbol("data-set-block");
      public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
      /// <summary>
      /// PowerSymbol's string is "^" with no leading colon, unlike ":&lt;&gt;", ":&gt;" and ":==".
      /// It is looked up exactly as written.
      /// </summary>
      public static SymbolAtom PowerSymbol = SymbolTable.getSymbol("^");
      public static SymbolAtom RsRefSymbol = SymbolTable.getSymbol("rs-ref");
      public static SymbolAtom MethodSymbol = SymbolTable.getSymbol("method");
      public static SymbolAtom DiscardDataReaderMappingBlockSymbol = SymbolTable.getSymbol("discard-data-reader-mapping-block");
      /// <summary>
      /// Another asterisk-wrapped name, like "*generate-csharp*" above and "*deff-identation*" at
      /// the end of the list. The asterisks are part of the string passed to getSymbol.
      /// </summary>
      public static SymbolAtom DataReadersPatternResultSymbol = SymbolTable.getSymbol("*datareaders-pattern-result*");
      public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
      public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
      public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
      public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
      public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
      public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
      public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
      public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
      public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
      public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
      public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
      /// <summary>
      /// This is the last initializer. Once it has run without throwing, every field in the class
      /// has been assigned whatever getSymbol returned for its string, and later reads do not call
      /// getSymbol again.
      /// </summary>
      public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
  }
}
