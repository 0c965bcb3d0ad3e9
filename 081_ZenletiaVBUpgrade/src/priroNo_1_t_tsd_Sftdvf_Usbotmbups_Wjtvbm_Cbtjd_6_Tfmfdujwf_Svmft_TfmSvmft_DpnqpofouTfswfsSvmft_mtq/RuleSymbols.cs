/*
 * Holds the constants that the component-server rules match and build with. RuleSymbols gives each
 * symbol name a static SymbolAtom from SymbolTable.getSymbol, and RuleLiterals holds string and
 * character atoms built once in static fields. ComponentServerRuleClosure uses some of these
 * symbols as frame keys, bound by its matchers and read back by its rule bodies, and others as
 * operator heads it tests or functions it looks up. The loader uses the define, register and
 * manager symbols. C# runs each class's static initializers before any of its static fields are
 * first read, so every field is set by the time it is used.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq {
    [System.SerializableAttribute()]
    public class RuleSymbols {

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassInstanceSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-instance");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTypeSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-type");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StateTwoSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassInstanceNameSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-instance-name");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StateOneSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModsSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericIdSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FactoryNameSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("factory-name");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFunctionSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-function");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
                    
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
                    
/// <summary>
/// Frame key for rule 3: BuildStatBinding binds it to the sole argument and LookupCreateStat reads
/// it back.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateStatSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-stat");
                    
/// <summary>
/// The loader defines this symbol six times: with ComponentServerRuleClosure 3, SchemeRuleClosure 0
/// to 3 and PatternRuleClosure 0.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeCreateSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-create-using-component-server");
                    
/// <summary>
/// The loader looks this up in env to get the object that register-rule is run against.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
                    
/// <summary>
/// Passed to MUtils.the_sexecuting together with that manager, and the loader applies the result to
/// (caption closure).
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
                    
/// <summary>
/// ComponentServerRuleClosure.apply compares exp against this symbol. It switches rule 1 to mapping
/// every match, and on no match it makes apply return the empty stream instead of exp or an
/// exception.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
                    
/// <summary>
/// MatchFunctorBody passes this to wfeFunctorCheckExpression as the head expected on rule 1's first
/// argument.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperatorSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
                    
/// <summary>
/// Head that MatchNothingFunctor expects on the last operand of the := form, with nothing after it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
                    
/// <summary>
/// Frame key that BindClassRefAndRest binds to the first operand of the := form; ApplyDisposeRule
/// reads it as the second element of its argument list.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-ref");
                    
/// <summary>
/// ApplyDisposeRule looks this up in env to supply the object that GenerateDisposeSymbol is run
/// against.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXComponentsManagerSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
                    
/// <summary>
/// Passed with that manager to MUtils.the_sexecuting, and the result is applied to (class-type
/// class-ref).
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDisposeSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-dispose-using-component-server");
                    
/// <summary>
/// Frame key shared by rules 0, 1 and 2. In rules 0 and 2 it is bound to the second of two
/// arguments, and in rule 1 to the last argument.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassTypeSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type");
                    
/// <summary>
/// Frame key for the first of two arguments in rules 0 and 2. Rule 0 returns it, and rule 2 passes
/// it to the change-dispose function.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign");
                    
/// <summary>
/// The loader defines this with ComponentServerRuleClosure 0 and 1, and ApplyAssignCall looks it up
/// on every rule 2 call.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDisposeSymbol = 
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dispose-using-component-server");
                    
        
        /// <summary>
        /// Holds only static fields, so an instance carries no state of its own.
        /// </summary>
        public RuleSymbols(){
        }
    }
    /// <summary>
    /// Atoms created once in static initializers and reused wherever these fields are read.
    /// </summary>
    [System.SerializableAttribute()]
    public class RuleLiterals {
    /// <summary>
    /// First element of the list the loader passes to register-rule together with
    /// PatternRuleClosure 1.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeCreateCaption = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change Create using Component Server");
                    
    /// <summary>
    /// Character atoms built from single char literals; each field holds one shared instance.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterT = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
                    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterA = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
                    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterE = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
                    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterR = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
                    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterCapitalC = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
                    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharacterDot = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
                    
    /// <summary>
    /// Paired with ComponentServerRuleClosure 2 in the loader's first register-rule call.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDisposeCaption = 
            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change Dispose using Component Server");
                    
        
        public RuleLiterals(){
        }
    }
}
