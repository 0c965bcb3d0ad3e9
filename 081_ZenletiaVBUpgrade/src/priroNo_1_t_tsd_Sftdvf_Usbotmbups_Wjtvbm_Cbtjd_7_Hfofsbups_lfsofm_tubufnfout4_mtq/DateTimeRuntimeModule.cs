/*
 * Installs date-and-time "rescue" routines and a few helper bindings into a Kablok runtime
 * environment. SymbolNames and AtomConstants hold shared static symbols and literal atoms, and
 * DateTimeRuntimeModule uses the symbols as the names it binds closures under. Control runs from
 * initialize into LoadTopLevelForms, which forces 53 empty forms, binds *deff-identation* and
 * eval-depth-first, and then applies whatever the environment holds for segment. initialize forces
 * that result and then makes twelve more bindings. Each binding goes through Define, which forces
 * the define expression at once, so the bindings exist in the order the calls are written.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq {
    [System.Serializable]
    public partial class SymbolNames {
        /// <summary>
        /// The constructor does nothing. Every member of the class is static, so an instance
        /// carries no state, and serializing one stores none of these symbols.
        /// </summary>
        public SymbolNames() {
        }
        
        /// <summary>
        /// Static initializers like this one run once, when the type is first used. The fields are
        /// public and not readonly, so any code can replace a symbol, and every later reader sees
        /// the new value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
        
        /// <summary>
        /// Names that start with a percent sign sit alongside plain names and colon-prefixed names
        /// in this class. Each field simply holds whatever getSymbol returns for its exact
        /// spelling, so the spelling must match what the evaluator expects character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exception");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seconds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seconds");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
        
        /// <summary>
        /// The ":rescue+...-&gt;" symbols are the names that DateTimeRuntimeModule.initialize binds
        /// closures under. Renaming the string here changes the name under which that closure is
        /// reachable in the environment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueWait = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+wait->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetYear = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getyear->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetMonth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getmonth->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetWeekday = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getweekday->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetDay = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getday->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getdate->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetSystemDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getsystemdate->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetSystemDateTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getsystemdatetime->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BraceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%brace");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeGetSystemTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+getsystemtime->");
        
        /// <summary>
        /// This symbol and the next are spelled with a leading colon, unlike the percent-prefixed
        /// names above. Keep each spelling exactly as written when editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallIntKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":smallint");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeSetDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+setdate->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondQualifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-qualifier");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstQualifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-qualifier");
        
        /// <summary>
        /// These one- and few-letter symbols are looked up by the exact strings shown. The field
        /// names only echo those strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("min");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolH = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolD = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolM = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueDateTimeSetDateTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rescue+datetime+setdatetime->");
        
        /// <summary>
        /// initialize reaches the segment binding through this symbol, by way of LoadTopLevelForms.
        /// The module never defines segment itself, so the environment must already bind it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// LoadTopLevelForms binds this symbol to the EmptyString atom. The spelling inside the
        /// asterisks is the lookup key, so it must stay exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    
    [System.Serializable]
    public partial class AtomConstants {
        /// <summary>
        /// Like SymbolNames, this class has only static members. The constructor is empty and
        /// instances hold nothing.
        /// </summary>
        public AtomConstants() {
        }
        
        /// <summary>
        /// Each atom is built once in a static initializer and then shared. Every reference to a
        /// field here points at the same object, not a fresh copy per use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemExceptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        
        /// <summary>
        /// Integer atoms take long literals, hence the L suffix on 1000L. That suffix matches the
        /// long parameter the constructor is called with.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MillisecondsPerSecond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1000L);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreadSleep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Thread.sleep");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getYear");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMonth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMonth");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDayOfWeek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDayOfWeek");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDayOfMonth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDayOfMonth");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getTime");
        
        /// <summary>
        /// MaxDay holds 31 and MaxMonth holds 12, both stored as long-valued IntegerAtom instances.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MaxDay = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(31L);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MaxMonth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12L);
        
        /// <summary>
        /// BaseYear wraps the literal 1899L. It is a plain integer atom, and nothing in this file
        /// converts it to or from a date.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BaseYear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1899L);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date.START_DATE");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GregorianCalendarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GregorianCalendar");
        
        /// <summary>
        /// LoadTopLevelForms binds *deff-identation* to this exact instance. Any code that reads
        /// that variable gets this shared atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        
        /// <summary>
        /// The Compound fields below have no initializer, so C# leaves each one null until some
        /// code assigns it. Nothing in this file assigns them or reads them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CatchPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExceptionPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound WaitPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetYearPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetMonthPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetDayOfWeekPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetDayOfMonthPattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetTimePattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StartDatePattern;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GregorianCalendarPattern;
    }
    
    /// <summary>
    /// The module's job is to populate an Environment. It keeps no fields of its own, and all work
    /// happens through the env and globals passed into each call.
    /// </summary>
    [System.Serializable]
    public class DateTimeRuntimeModule : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Callers should call this once per environment. It returns 1 on every path that
        /// completes, and any failure surfaces as an exception from the runtime calls rather than
        /// as another return value.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // The top-level forms, including the segment application, are forced to all solutions
            // before any rescue closure is bound. Reordering this line after the Define calls
            // would run segment with those names already present.
            LoadTopLevelForms(env, globals).forceAllSolutions();
            // Each closure gets a small integer plus the same env and globals. The first argument
            // is the only thing that distinguishes closures of one class, for example QueryClosure
            // 0 and 1 for eval-depth-first versus 3 here.
            Define(env, SymbolNames.RescueDateTimeSetDateTime, new QueryClosure(3, env, globals));
            // This line and the next both bind :rescue+datetime+setdate->, with QueryClosure2
            // indices 0 and 1. Which one lookups see depends on how defineVariable treats a name
            // that is already bound.
            Define(env, SymbolNames.RescueDateTimeSetDate, new QueryClosure2(0, env, globals));
            Define(env, SymbolNames.RescueDateTimeSetDate, new QueryClosure2(1, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetSystemTime, new QueryClosure2(2, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetSystemDateTime, new QueryClosure2(3, env, globals));
            // StreamClosure indices 0 to 3 go, in order, to getsystemdate, getdate, getday and
            // getweekday.
            Define(env, SymbolNames.RescueDateTimeGetSystemDate, new StreamClosure(0, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetDate, new StreamClosure(1, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetDay, new StreamClosure(2, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetWeekday, new StreamClosure(3, env, globals));
            // CxrClosure indices 0 to 2 go to getmonth, getyear and wait. Changing an index here
            // changes which closure case sits behind each name.
            Define(env, SymbolNames.RescueDateTimeGetMonth, new CxrClosure(0, env, globals));
            Define(env, SymbolNames.RescueDateTimeGetYear, new CxrClosure(1, env, globals));
            Define(env, SymbolNames.RescueWait, new CxrClosure(2, env, globals));
            return 1;
        }
        
        /// <summary>
        /// Returns the still-unforced result of applying segment. The caller, initialize, decides
        /// when to force it. Forms run in a fixed sequence: 46 empty, one define, 1 empty, two
        /// defines, 6 empty, then the segment call.
        /// </summary>
        public Flowable LoadTopLevelForms(Environment env, Globals globals) {
            // ForceEmptyForms(46) forces Compound.nil 46 times. Together with the later calls of 1
            // and 6, that makes 53 empty forms across this method.
            ForceEmptyForms(46);
            // The explicit cast to Flowable succeeds only if StringAtom is a Flowable. Otherwise
            // it throws InvalidCastException before any binding is made.
            Define(env, SymbolNames.DeffIdentation, (Flowable)AtomConstants.EmptyString);
            ForceEmptyForms(1);
            // eval-depth-first is bound twice in a row, to QueryClosure 0 and then QueryClosure 1.
            // The result left in env follows defineVariable's handling of a repeated name.
            Define(env, SymbolNames.EvalDepthFirst, new QueryClosure(0, env, globals));
            Define(env, SymbolNames.EvalDepthFirst, new QueryClosure(1, env, globals));
            ForceEmptyForms(6);
            // Looks up segment in env and applies it to an empty Compound.nil argument list, with
            // null as the second argument and the shared globals. Because the lookup happens here,
            // the segment binding must already exist in env when this method runs.
            return env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        
        /// <summary>
        /// Every binding in this module goes through this helper. It casts defineVariable's result
        /// to Sexp, which throws InvalidCastException if that result is not a Sexp. It then forces
        /// all solutions, so the definition takes effect before the next call.
        /// </summary>
        private static void Define(Environment env, SymbolAtom name, Flowable value) {
            ((Sexp)env.defineVariable(name, value)).forceAllSolutions();
        }
        
        /// <summary>
        /// A count of zero or less skips the loop and forces nothing. Otherwise Compound.nil is
        /// forced exactly count times.
        /// </summary>
        private static void ForceEmptyForms(int count) {
            for (int i = 0; i < count; i++) {
                ((Sexp)Compound.nil).forceAllSolutions();
            }
        }
    }
}
