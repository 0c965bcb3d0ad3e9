/*
 * Sets up an error-number comparison type in a Kablok-style rule environment: a constructor that
 * splits a three-element compound into bindings, plus two closures installed as the type's
 * methods. When ComparisonConstructor is built, it binds itself under r-logic-expression. Its
 * execbody installs the expression-type and res-to closures, but only in an environment that is
 * not yet initialised. The res-to closure checks the bound operator against the value of :<> and
 * then calls either :==-> or :<>-> with the error number and the exception. The expression-type
 * closure delegates to :boolean, and the two remaining classes hold shared static symbols and
 * atoms.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq {
  /// <summary>
  /// Type constructor for the :error-number-comparation form; match, execbody and the closures it
  /// installs all depend on the symbol statics in ErrNumberSymbols.
  /// </summary>
  [System.Serializable] 
  public class ComparisonConstructor : TypeConstructor {
    /// <summary>
    /// Binds functor in env to a new constructor and returns what defineVariable returns. The
    /// constructor's own body also binds r-logic-expression in that env, so one call makes two
    /// bindings.
    /// </summary>
    public static Flowable DefineConstructorVariable(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor,(Flowable) new ComparisonConstructor(env, globals));
    }   
    /// <summary>
    /// The base receives the :error-number-comparation keyword. The environment and globals go into
    /// inherited fields, and the type is recorded as r-logic-expression.
    /// </summary>
    public ComparisonConstructor(Environment e, Globals g) : base(ErrNumberSymbols.ErrorNumberComparationKeywordSymbol) {
      env = e;
      globals = g;
      type = ErrNumberSymbols.RLogicExpressionSymbol;
      // Binding this instance under r-logic-expression in e lets lookups of that name in the same
      // environment reach this constructor.
      e.defineVariable(ErrNumberSymbols.RLogicExpressionSymbol,this);
    } 
    public override void execbody(Environment env, Globals globals) {
      // The guard installs the methods only while env is uninitialised, so calling execbody again
      // on an initialised environment leaves the existing methods unchanged.
      if (!env.IsInitialized()) {
        // The ids passed here must match the cases in ComparisonClosure.apply: 0 runs
        // GetBooleanResult and 1 runs EvaluateComparison.
        env.defineMethod(ErrNumberSymbols.ExpressionTypeSymbol, new ComparisonClosure(0, env, globals));
        env.defineMethod(ErrNumberSymbols.ResToSymbol, new ComparisonClosure(1, env, globals));
      }
      return;    }
    /// <summary>
    /// Accepts only compounds of exactly three elements and walks them with car/cdr. For example,
    /// (:&lt;&gt; 5 ex) binds operator to :&lt;&gt;, err-number to 5 and num-exception to ex. Any
    /// other length returns the empty stream, meaning no match.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
    Frame bindings = PairFrame.nil;
      // Bindings are added one by one onto PairFrame.nil in the order operator, err-number,
      // num-exception, and the frame is returned once all three are added.
      if (exp.Length() == 3) {      bindings = bindings.addBinding(new Binding(ErrNumberSymbols.OperatorSymbol, exp.car));
      exp = exp.cdr;
      bindings = bindings.addBinding(new Binding(ErrNumberSymbols.ErrNumberSymbol, exp.car));
      exp = exp.cdr;
      bindings = bindings.addBinding(new Binding(ErrNumberSymbols.NumExceptionSymbol, exp.car));
      exp = exp.cdr;      return bindings;
      } else {
        return KStream.theEmptyStream;
      }
    }  }
  /// <summary>
  /// Closure whose behaviour is chosen by closureid instead of by separate subclasses; it evaluates
  /// against the environment it captured in its base.
  /// </summary>
  [System.Serializable] 
  public class ComparisonClosure : ClosureAtom {
    /// <summary>
    /// Only 0 and 1 are handled in apply. Any other id leaves both locals null, so apply returns
    /// null.
    /// </summary>
    public int closureid = 0;
    public ComparisonClosure(int cid, Environment env, Globals globals) : base (env){
      closureid = cid;
    }
    /// <summary>
    /// Both methods take no arguments. With nil args, the closure evaluates in its captured env,
    /// adjoined with a frame taken from the head of PairFrame.nil. Non-nil args set _reserved2 to
    /// the empty stream, which marks an argument mismatch.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable _reserved1 = null;
      Flowable _reserved2 = null;
      switch (closureid) {
        // res-to: calls EvaluateComparison, which reads operator, err-number and num-exception
        // from the adjoined environment.
        case 1: if (args != Compound.nil) { 
          _reserved2 = KStream.theEmptyStream;
        } else {
          _reserved2 = PairFrame.nil;
          _reserved1 = EvaluateComparison(env.adjoin((Frame)_reserved2.getHead()), globals);
        }
        break;
        
        // expression-type: uses the same argument check as case 1 but returns the result of
        // GetBooleanResult.
        case 0: if (args != Compound.nil) { 
          _reserved2 = KStream.theEmptyStream;
        } else {
          _reserved2 = PairFrame.nil;
          _reserved1 = GetBooleanResult(env.adjoin((Frame)_reserved2.getHead()), globals);
        }
        break;
        
      }
      // Mismatch path, reached only when args were non-nil. If exp is the callxoperator atom
      // (compared by reference), the result is the empty stream. Any other symbol is returned as
      // itself, and anything that is not a symbol throws OutOfTheLanguageException.
      if (_reserved2 == KStream.theEmptyStream) { 
        if (exp == ErrNumberSymbols.CallXOperatorSymbol) {
          _reserved1 = KStream.theEmptyStream;
        } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
          _reserved1 = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return _reserved1;
    }
    /// <summary>
    /// Calls equal? on (operator-value, value-of-:&lt;&gt;) and checks the head of the result. If
    /// the head is Globals.FALSE, it applies :==-&gt; to (err-number num-exception); for any other
    /// head it applies :&lt;&gt;-&gt; to the same pair. Example: operator bound to :&lt;&gt; makes
    /// equal? non-false, so :&lt;&gt;-&gt; is called with both error values.
    /// </summary>
    public Flowable EvaluateComparison(Environment env, Globals globals) {
      return (Flowable)env.lookupVariable(ErrNumberSymbols.EqualPredicateSymbol).apply((Compound)env.lookupVariable(ErrNumberSymbols.OperatorSymbol).crossCons((Flowable)env.lookupVariable(ErrNumberSymbols.NotEqualOperatorSymbol).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE ? (Flowable)env.lookupVariable(ErrNumberSymbols.EqualResultKeywordSymbol).apply((Compound)env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons((Flowable)env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)),null,globals) : (Flowable)env.lookupVariable(ErrNumberSymbols.NotEqualResultKeywordSymbol).apply((Compound)env.lookupVariable(ErrNumberSymbols.ErrNumberSymbol).crossCons((Flowable)env.lookupVariable(ErrNumberSymbols.NumExceptionSymbol).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Applies whatever is bound to :boolean to an empty list, passing null as exp, and returns
    /// that result unchanged.
    /// </summary>
    public Flowable GetBooleanResult(Environment env, Globals globals) {
      return (Flowable)env.lookupVariable(ErrNumberSymbols.BooleanKeywordSymbol).apply((Compound)(Compound.nil),null,globals);
    }
    /// <summary>
    /// Copies keep the same closureid but capture the supplied env. Globals is passed as null,
    /// which the constructor never reads.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new ComparisonClosure(closureid,env, null);
    }
  }
  /// <summary>
  /// Symbol statics shared by the classes above. Each field is fetched from SymbolTable.getSymbol
  /// once, when the class is initialised.
  /// </summary>
  [System.Serializable] 
  public class ErrNumberSymbols {
    public static SymbolAtom RLogicExpressionSymbol = SymbolTable.getSymbol("r-logic-expression");
    public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
    public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
    public static SymbolAtom Sch2Symbol = SymbolTable.getSymbol("sch2");
    public static SymbolAtom SecondCodeSymbol = SymbolTable.getSymbol("c2");
    public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
    public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static SymbolAtom CatchKeywordSymbol = SymbolTable.getSymbol(":catch");
    public static SymbolAtom FirstCodeSymbol = SymbolTable.getSymbol("c1");
    public static SymbolAtom CatchesKeywordSymbol = SymbolTable.getSymbol(":catches");
    public static SymbolAtom TryCodeSymbol = SymbolTable.getSymbol("try-code");
    public static SymbolAtom TryKeywordSymbol = SymbolTable.getSymbol(":try");
    public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
    public static SymbolAtom ErrNumberToExceptionHandlingSymbol = SymbolTable.getSymbol("err-number->exception-handling");
    public static SymbolAtom HasResumeNextSymbol = SymbolTable.getSymbol("has-resume-next?");
    public static SymbolAtom ResumeNextKeywordSymbol = SymbolTable.getSymbol(":resume-next");
    public static SymbolAtom HasResumeNextEwiSymbol = SymbolTable.getSymbol("has-resume-next-ewi?");
    public static SymbolAtom NumErrorMapSymbol = SymbolTable.getSymbol("num-error-map?");
    public static SymbolAtom ExpressionVariableSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom NopKeywordSymbol = SymbolTable.getSymbol(":nop");
    public static SymbolAtom NewErrNumberComparationSymbol = SymbolTable.getSymbol("new-err-number-comparation");
    public static SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
    public static SymbolAtom ErrorNumberCompSymbol = SymbolTable.getSymbol("error-number-comp");
    public static SymbolAtom StElseSymbol = SymbolTable.getSymbol("st-else");
    public static SymbolAtom ElseifsSymbol = SymbolTable.getSymbol("elseifs");
    public static SymbolAtom ComparationSymbol = SymbolTable.getSymbol("comparation");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom ElseifCodeSymbol = SymbolTable.getSymbol("elseif-code");
    public static SymbolAtom ElseifEpairSymbol = SymbolTable.getSymbol("elseif-epair");
    public static SymbolAtom ChangeComparationElseifSymbol = SymbolTable.getSymbol("change-err-number-comparation-elseif");
    public static SymbolAtom ElseCodeSymbol = SymbolTable.getSymbol("else-code");
    public static SymbolAtom ChangeComparationElseifsSymbol = SymbolTable.getSymbol("change-err-number-comparation-elseifs");
    public static SymbolAtom LineIfSymbol = SymbolTable.getSymbol("line-if?");
    public static SymbolAtom LineIfKeywordSymbol = SymbolTable.getSymbol(":line-if");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static SymbolAtom IfKeywordSymbol = SymbolTable.getSymbol(":if");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static SymbolAtom CodeResultSymbol = SymbolTable.getSymbol("code-result");
    public static SymbolAtom CompResultSymbol = SymbolTable.getSymbol("comp-result");
    public static SymbolAtom ThenCodeSymbol = SymbolTable.getSymbol("then-code");
    public static SymbolAtom ConvertComparationCodeSymbol = SymbolTable.getSymbol("convert-err-number-comparation-&-code");
    public static SymbolAtom RErrNumberSymbol = SymbolTable.getSymbol("r-err-number");
    public static SymbolAtom UpgradeTodoKeywordSymbol = SymbolTable.getSymbol(":upgrade-todo");
    public static SymbolAtom Statement2Symbol = SymbolTable.getSymbol("s2");
    public static SymbolAtom NextStatSymbol = SymbolTable.getSymbol("next-stat");
    public static SymbolAtom Statement1Symbol = SymbolTable.getSymbol("s1");
    public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
    public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
    public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
    public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
    public static SymbolAtom ChangeErrNumberComparationSymbol = SymbolTable.getSymbol("change-err-number-comparation");
    public static SymbolAtom EqualOperatorSymbol = SymbolTable.getSymbol(":==");
    public static SymbolAtom ExceptionResultSymbol = SymbolTable.getSymbol("exception-result");
    public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
    public static SymbolAtom IsTypeKeywordSymbol = SymbolTable.getSymbol(":is-type");
    public static SymbolAtom NotKeywordSymbol = SymbolTable.getSymbol(":not");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static SymbolAtom ReportErrorToConsoleSymbol = SymbolTable.getSymbol("report-error-to-console");
    public static SymbolAtom GenerateNewErrNumberComparationSymbol = SymbolTable.getSymbol("generate-new-err-number-comparation");
    public static SymbolAtom IsConstSymbol = SymbolTable.getSymbol("is-const?");
    public static SymbolAtom GetConstValueSymbol = SymbolTable.getSymbol("get-const-value");
    public static SymbolAtom MapErrNumberToExceptionSymbol = SymbolTable.getSymbol("map-err-number-to-exception");
    public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom ExceptionKeywordSymbol = SymbolTable.getSymbol(":exception");
    public static SymbolAtom GenerateNewNameSymbol = SymbolTable.getSymbol("generate-new-name");
    public static SymbolAtom ExceptionNameSymbol = SymbolTable.getSymbol("exception-name");
    public static SymbolAtom GenerateNewExceptionSymbol = SymbolTable.getSymbol("generate-new-exception");
    /// <summary>
    /// apply compares exp with this field using ==, a reference comparison, so it matches only the
    /// same atom instance returned here.
    /// </summary>
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
    public static SymbolAtom IdSymbol = SymbolTable.getSymbol("&id");
    public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
    public static SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
    public static SymbolAtom ErrSymbol = SymbolTable.getSymbol("err");
    public static SymbolAtom ReferencesErrNumberSymbol = SymbolTable.getSymbol("references-err-number?");
    /// <summary>
    /// Keyword passed to the ComparisonConstructor base constructor to name the form.
    /// </summary>
    public static SymbolAtom ErrorNumberComparationKeywordSymbol = SymbolTable.getSymbol(":error-number-comparation");
    /// <summary>
    /// EvaluateComparison looks up the variable with this name and compares the operator against
    /// that bound value, not against the atom itself.
    /// </summary>
    public static SymbolAtom NotEqualOperatorSymbol = SymbolTable.getSymbol(":<>");
    public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
    public static SymbolAtom NotEqualResultKeywordSymbol = SymbolTable.getSymbol(":<>->");
    public static SymbolAtom EqualResultKeywordSymbol = SymbolTable.getSymbol(":==->");
    /// <summary>
    /// Method name for closure id 1, installed by execbody.
    /// </summary>
    public static SymbolAtom ResToSymbol = SymbolTable.getSymbol("res-to");
    public static SymbolAtom BooleanKeywordSymbol = SymbolTable.getSymbol(":boolean");
    /// <summary>
    /// Method name for closure id 0, installed by execbody.
    /// </summary>
    public static SymbolAtom ExpressionTypeSymbol = SymbolTable.getSymbol("expression-type");
    /// <summary>
    /// The last three fields name the variables bound by match, in the order the compound supplies
    /// them: operator, err-number, num-exception.
    /// </summary>
    public static SymbolAtom NumExceptionSymbol = SymbolTable.getSymbol("num-exception");
    public static SymbolAtom ErrNumberSymbol = SymbolTable.getSymbol("err-number");
    public static SymbolAtom OperatorSymbol = SymbolTable.getSymbol("operator");
  }
  /// <summary>
  /// Static string and integer atoms and compound slots kept in one holder class; nothing here
  /// reads or changes them.
  /// </summary>
  [System.Serializable] 
  public class MessageConstants {
    public static StringAtom ComparationToHandlingTitle = new StringAtom("Err.Number Comparation to Exception Handling");
    public static StringAtom ResumeNextText = new StringAtom("Resume Next");
    public static IntegerAtom ResumeNextCode = new IntegerAtom(1065L);
    public static StringAtom MatchCaseText = new StringAtom("match-case!");
    public static StringAtom ErrNumberText = new StringAtom("Err.Number");
    public static IntegerAtom ErrNumberCode = new IntegerAtom(2081L);
    public static StringAtom UnexpectedOperatorMessage = new StringAtom("Unexpected Err.Number comparation operator: ");
    public static IntegerAtom UnexpectedOperatorCode = new IntegerAtom(91L);
    public static StringAtom NullReferenceExceptionName = new StringAtom("System.NullReferenceException");
    public static IntegerAtom NullReferenceErrorNumber = new IntegerAtom(76L);
    public static StringAtom DirectoryNotFoundExceptionName = new StringAtom("System.IO.DirectoryNotFoundException");
    public static IntegerAtom DirectoryNotFoundErrorNumber = new IntegerAtom(75L);
    public static StringAtom UnauthorizedAccessExceptionName = new StringAtom("System.UnauthorizedAccessException");
    public static IntegerAtom UnauthorizedAccessErrorNumber = new IntegerAtom(53L);
    public static StringAtom FileNotFoundExceptionName = new StringAtom("System.IO.FileNotFoundException");
    public static IntegerAtom FileNotFoundErrorNumber = new IntegerAtom(13L);
    public static StringAtom InvalidCastExceptionName = new StringAtom("System.InvalidCastException");
    public static StringAtom GenericExceptionName = new StringAtom("System.Exception");
    public static StringAtom ExceptionVariableName = new StringAtom("e");
    public static StringAtom NumberPropertyName = new StringAtom("Number");
    public static StringAtom ErrObjectName = new StringAtom("VBA.Information.Err");
    /// <summary>
    /// The Compound fields are initialised to null here, so code reading them before they are
    /// assigned gets null.
    /// </summary>
    public static Compound ResumeNextCompound = null;
    public static Compound UnexpectedOperatorCompound = null;
    public static Compound NullReferenceCompound = null;
    public static Compound DirectoryNotFoundCompound = null;
    public static Compound UnauthorizedAccessCompound = null;
    public static Compound FileNotFoundCompound = null;
    public static Compound InvalidCastCompound = null;
    public static Compound GenericExceptionCompound = null;
  }
} //End of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq
