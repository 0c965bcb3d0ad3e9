/*
 * Sets up the date-time "rescue" functions in an environment of the Kablok runtime. RescueSymbols
 * holds the interned symbol atoms, and BootMessages holds two shared string atoms.
 * RescueDateTimeModule.initialize first runs LoadDefinitions, which binds two variables and then
 * applies the function bound to the segment symbol. It then passes each rescue symbol, with the
 * same env and globals, to a separate installer class. Every returned value is forced with
 * forceAllSolutions at once, so each step takes effect before the next one starts. The environment
 * is the shared state: later steps can see whatever earlier steps bound in it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{
    [Serializable()]
    public partial class RescueSymbols
    {
        /// <summary>
        /// The constructor does nothing. Every member shown is a static field, filled by
        /// SymbolTable.getSymbol when the type is first used, so an instance carries no state of
        /// its own. The runtime resolves each field by its string, so changing a string, such as
        /// ":rescue+datetime+getday", changes which symbol the Lisp-side code must use. Many
        /// functions have three related symbols: a plain name, one ending in "-&gt;" and one ending
        /// in "=&gt;". Only the plain names are passed to installers in this document.
        /// </summary>
        public RescueSymbols()
        { }

        // : symbol declaration
        public static SymbolAtom RObjectExpression = SymbolTable.getSymbol("r-object-expression");


        // : symbol declaration
        public static SymbolAtom RDateTimeExpression = SymbolTable.getSymbol("r-datetime-expression");


        // : symbol declaration
        public static SymbolAtom RDateExpression = SymbolTable.getSymbol("r-date-expression");


        // : symbol declaration
        public static SymbolAtom RIntegerExpression = SymbolTable.getSymbol("r-integer-expression");


        // : symbol declaration
        public static SymbolAtom RStatement = SymbolTable.getSymbol("r-statement");


        // : symbol declaration
        public static SymbolAtom RescueWait = SymbolTable.getSymbol(":rescue+wait");


        // : symbol declaration
        public static SymbolAtom RescueWaitArrow = SymbolTable.getSymbol(":rescue+wait->");


        // : symbol declaration
        public static SymbolAtom RescueGetYear = SymbolTable.getSymbol(":rescue+datetime+getyear");


        // : symbol declaration
        public static SymbolAtom RescueGetYearArrow = SymbolTable.getSymbol(":rescue+datetime+getyear->");


        // : symbol declaration
        public static SymbolAtom RescueGetYearFatArrow = SymbolTable.getSymbol(":rescue+datetime+getyear=>");


        // : symbol declaration
        public static SymbolAtom RescueGetMonth = SymbolTable.getSymbol(":rescue+datetime+getmonth");


        // : symbol declaration
        public static SymbolAtom RescueGetMonthArrow = SymbolTable.getSymbol(":rescue+datetime+getmonth->");


        // : symbol declaration
        public static SymbolAtom RescueGetMonthFatArrow = SymbolTable.getSymbol(":rescue+datetime+getmonth=>");


        // : symbol declaration
        public static SymbolAtom RescueGetWeekday = SymbolTable.getSymbol(":rescue+datetime+getweekday");


        // : symbol declaration
        public static SymbolAtom RescueGetWeekdayArrow = SymbolTable.getSymbol(":rescue+datetime+getweekday->");


        // : symbol declaration
        public static SymbolAtom RescueGetWeekdayFatArrow = SymbolTable.getSymbol(":rescue+datetime+getweekday=>");


        // : symbol declaration
        public static SymbolAtom RescueGetDay = SymbolTable.getSymbol(":rescue+datetime+getday");


        // : symbol declaration
        public static SymbolAtom RescueGetDayArrow = SymbolTable.getSymbol(":rescue+datetime+getday->");


        // : symbol declaration
        public static SymbolAtom RescueGetDayFatArrow = SymbolTable.getSymbol(":rescue+datetime+getday=>");


        // : symbol declaration
        public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");


        // : symbol declaration
        public static SymbolAtom RescueGetDate = SymbolTable.getSymbol(":rescue+datetime+getdate");


        // : symbol declaration
        public static SymbolAtom RescueGetDateArrow = SymbolTable.getSymbol(":rescue+datetime+getdate->");


        // : symbol declaration
        public static SymbolAtom DatabaseEnvironment = SymbolTable.getSymbol("*database-environment*");


        // : symbol declaration
        public static SymbolAtom RescueGetDateFatArrow = SymbolTable.getSymbol(":rescue+datetime+getdate=>");


        // : symbol declaration
        public static SymbolAtom SqlPrintl = SymbolTable.getSymbol("sql-printl");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemDate = SymbolTable.getSymbol(":rescue+datetime+getsystemdate");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemDateArrow = SymbolTable.getSymbol(":rescue+datetime+getsystemdate->");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemDateTime = SymbolTable.getSymbol(":rescue+datetime+getsystemdatetime");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemDateTimeArrow = SymbolTable.getSymbol(":rescue+datetime+getsystemdatetime->");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemTime = SymbolTable.getSymbol(":rescue+datetime+getsystemtime");


        // : symbol declaration
        public static SymbolAtom RescueGetSystemTimeArrow = SymbolTable.getSymbol(":rescue+datetime+getsystemtime->");


        // : symbol declaration
        public static SymbolAtom ObjectTypeKeyword = SymbolTable.getSymbol(":object-type");


        // : symbol declaration
        public static SymbolAtom RescueSetDate = SymbolTable.getSymbol(":rescue+datetime+setdate");


        // : symbol declaration
        public static SymbolAtom RescueSetDateArrow = SymbolTable.getSymbol(":rescue+datetime+setdate->");


        // : symbol declaration
        public static SymbolAtom DateKeyword = SymbolTable.getSymbol(":date");


        // : symbol declaration
        public static SymbolAtom Day = SymbolTable.getSymbol("d");


        // : symbol declaration
        public static SymbolAtom Month = SymbolTable.getSymbol("m");


        // : symbol declaration
        public static SymbolAtom Year = SymbolTable.getSymbol("y");


        // : symbol declaration
        public static SymbolAtom RescueSetDateTime = SymbolTable.getSymbol(":rescue+datetime+setdatetime");


        // : symbol declaration
        public static SymbolAtom RescueSetDateTimeArrow = SymbolTable.getSymbol(":rescue+datetime+setdatetime->");


        // : symbol declaration
        public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");


        // : symbol declaration
        public static SymbolAtom DateTimeKeyword = SymbolTable.getSymbol(":datetime");


        // : symbol declaration
        public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");


        // : symbol declaration
        public static SymbolAtom Seconds = SymbolTable.getSymbol("seconds");


        // : symbol declaration
        public static SymbolAtom Minutes = SymbolTable.getSymbol("minutes");


        // : symbol declaration
        public static SymbolAtom Hours = SymbolTable.getSymbol("hours");


        // : symbol declaration
        public static SymbolAtom Days = SymbolTable.getSymbol("days");


        // : symbol declaration
        public static SymbolAtom Months = SymbolTable.getSymbol("months");


        // : symbol declaration
        public static SymbolAtom Years = SymbolTable.getSymbol("years");


        // : symbol declaration
        public static SymbolAtom SecondQualifier = SymbolTable.getSymbol("second-qualifier");


        // : symbol declaration
        public static SymbolAtom FirstQualifier = SymbolTable.getSymbol("first-qualifier");


        // : symbol declaration
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");


        // : symbol declaration
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");


        // : symbol declaration
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");


        // : symbol declaration
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");


        // : symbol declaration
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");


        // : symbol declaration
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");


        // : symbol declaration
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");


        // : symbol declaration
        public static SymbolAtom X = SymbolTable.getSymbol("x");


        // : symbol declaration
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");


        // : symbol declaration
        public static SymbolAtom Result = SymbolTable.getSymbol("result");


        // : symbol declaration
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");


        // : symbol declaration
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");

    }

    /// <summary>
    /// Holds two shared StringAtom values. initialize forces LoadedMessage as its final step, and
    /// LoadDefinitions binds EmptyString as the initial value of *deff-identation*.
    /// </summary>
    [Serializable()]
    public class BootMessages
    {
        /// <summary>
        /// The constructor is empty because both members are static and set when the type is first
        /// used.
        /// </summary>
        public BootMessages()
        { }
        /// <summary>
        /// This message is forced only after every installer in initialize has run, so it is
        /// reached only if none of them threw.
        /// </summary>
        public static StringAtom LoadedMessage = new StringAtom("*** LANG Functions LOADED ***");
        /// <summary>
        /// This is the single static StringAtom that LoadDefinitions passes to defineVariable for
        /// *deff-identation*.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }



    /// <summary>
    /// Module that registers the date-time rescue functions in a given Environment. It has no
    /// fields, so everything it does goes through the env and globals passed to initialize.
    /// </summary>
    [Serializable()]
    public class RescueDateTimeModule : FileBase
    {
        /// <summary>
        /// Installs the module. LoadDefinitions runs and is forced first. Then eleven installers
        /// run in a fixed order, each given one rescue symbol plus the same env and globals. For
        /// example, RescueGetDay goes to StreamTypeConstructor.DefineFunctor, and RescueWait goes
        /// to NullaryInvokeConstructor.DefineNullaryInvoke. Each result is forced right away, so
        /// that installer's work is finished before the next call. If any step throws, the steps
        /// after it never run and the exception reaches the caller. Adding a function here means
        /// adding a symbol to RescueSymbols and one more forced install call.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {

            // Runs before any installer, so the two variables and the segment call take effect
            // before any rescue function is set up.
            LoadDefinitions(env, globals).forceAllSolutions();


            // Function : rescue+datetime+setdatetime

            OctetFormConstructor.Install(RescueSymbols.RescueSetDateTime, env, globals).forceAllSolutions();


            // Function : rescue+datetime+setdate

            TripleFormConstructor.Install(RescueSymbols.RescueSetDate, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getsystemtime

            NilFormConstructor.Install(RescueSymbols.RescueGetSystemTime, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getsystemdatetime

            EmptyTypeConstructor.DefineEmpty(RescueSymbols.RescueGetSystemDateTime, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getsystemdate

            NullTypeConstructor.DefineNull(RescueSymbols.RescueGetSystemDate, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getdate

            PairTypeConstructor.DefinePair(RescueSymbols.RescueGetDate, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getday

            StreamTypeConstructor.DefineFunctor(RescueSymbols.RescueGetDay, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getweekday

            NestedConstructor.DefineNested(RescueSymbols.RescueGetWeekday, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getmonth

            ChainConstructor.DefineChain(RescueSymbols.RescueGetMonth, env, globals).forceAllSolutions();


            // Function : rescue+datetime+getyear

            BranchingConstructor.DefineBranching(RescueSymbols.RescueGetYear, env, globals).forceAllSolutions();


            // Function : rescue+wait

            NullaryInvokeConstructor.DefineNullaryInvoke(RescueSymbols.RescueWait, env, globals).forceAllSolutions();

            ((Sexp)BootMessages.LoadedMessage).forceAllSolutions();

            // The result is always 1 once control reaches here. A failure surfaces only as an
            // exception thrown by an earlier step, never as a different return value.
            return 1;
        }
        /// <summary>
        /// Prepares the environment for the installers. First it forces a run of Compound.nil
        /// values. Then it binds *deff-identation* to BootMessages.EmptyString. Next it calls
        /// defineVariable twice for eval-depth-first, first with a DepthFirstEvalFlowable built
        /// with 0 and then with one built with 1, both created from the same env and globals. Last,
        /// it looks up segment in env and applies it to an empty argument list (Compound.nil) with
        /// a null Flowable. The resulting Flowable is returned unforced, and initialize forces it.
        /// This depends on segment already being bound in env: the result of lookupVariable is used
        /// directly, with no check before apply is called.
        /// </summary>
        public Flowable LoadDefinitions(Environment env, Globals globals)
        {

            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();


            // Variable : *deff-identation*

            ((Sexp)env.defineVariable(RescueSymbols.DeffIdentation, (Flowable)BootMessages.EmptyString)).forceAllSolutions();


            ((Sexp)Compound.nil).forceAllSolutions();


            // Variable : eval-depth-first

            ((Sexp)env.defineVariable(RescueSymbols.EvalDepthFirst, (Flowable)new DepthFirstEvalFlowable(0, env, globals))).forceAllSolutions();


            // Variable : eval-depth-first

            ((Sexp)env.defineVariable(RescueSymbols.EvalDepthFirst, (Flowable)new DepthFirstEvalFlowable(1, env, globals))).forceAllSolutions();


            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();


            // Function : segment

            return env.lookupVariable(RescueSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);

        }

        /// <summary>
        /// The constructor does nothing, so a new instance is ready for initialize with no further
        /// setup.
        /// </summary>
        public RescueDateTimeModule()
        { }

    }

}
