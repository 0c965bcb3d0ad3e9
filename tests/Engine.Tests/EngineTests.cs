using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using OnErrorResume = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq;
using Expressions2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq;
using FlexGrid = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq;
using RegionCode = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq;
using Stmts = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq;
using GridCode = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq;
using LineRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq;
using ColumnRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq;
using FreeComObjects = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq;
using Decl3 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq;
using QueryRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq;
using Decl4 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq;
using Declarations = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq;
using NativeMappings = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq;
using Patches = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq;
using UtilFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq;
using UtilFunctions1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq;
using UtilFunctions5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq;
using UtilFunctions6 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq;
using GeneratorExpressions1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq;
using ComponentManager = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq;

namespace Engine.Tests
{
    /// <summary>One Engine for the class, booted as the native host does: the upgrade option chosen, then new Engine().</summary>
    public class BootedEngine
    {
        public readonly Zenletia.VBUpgrade.Engine Engine;
        public readonly string FatalErrorAfterBoot;

        public BootedEngine()
        {
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            Engine = new Zenletia.VBUpgrade.Engine();
            FatalErrorAfterBoot = Engine.GetFatalErrorString();
        }
    }

    public class EngineTests : IClassFixture<BootedEngine>
    {
        const string FlexGuid = "{5e9e78a0-531b-11cf-91f6-c2863c385e30}";
        readonly _Engine engine;
        readonly BootedEngine booted;

        public EngineTests(BootedEngine booted) { this.booted = booted; engine = booted.Engine; }

        static SymbolAtom S(string name) { return SymbolTable.getSymbol(name); }

        // A variable of the environment the engine evaluates in (081's mainclass, joined through SetMain).
        static Flowable Value(string name) { return MapManager.GetMain().env.lookupVariable(S(name)); }

        // The environment of an object that a rule or type builds (its getEnvironment), or null if it is no such object.
        static Environment ObjectEnv(object made) { return made.GetType().GetMethod("getEnvironment")?.Invoke(made, null) as Environment; }

        [Fact]
        public void BootLoadsTheTranslatorTyperCorrectorAndPreprocess()
        {
            Assert.IsType<mainclass>(MapManager.GetMain());
            Assert.NotNull(((Environment)ImportUtils.unWrapAsObject(Value("typerenv"))).lookupVariable(S("&public")));
            Assert.NotNull(((Environment)ImportUtils.unWrapAsObject(Value("typerenvresult"))).lookupVariable(S("typerassessmentmanager")));
            Assert.NotNull(Value("*stage1-pre-env*"));
            Assert.Equal("<no data>", booted.FatalErrorAfterBoot);
            // Registration lines of booted modules whose class is built bind their forms: the expression forms'
            // VbIsObject (ListTailForm, held under DefineInstance), the form kernel's FormAfterInput (PairConstructor, under Register).
            Environment env = MapManager.GetMain().env;
            Assert.IsType<Zenletia.VBUpgrade.Interpreter.ListTailForm>(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.VbIsObject));
            Assert.IsType<Zenletia.VBUpgrade.soltaRix.PairConstructor>(env.lookupVariable(Zenletia.VBUpgrade.soltaRix.SymbolCatalog.FormAfterInput));
        }

        [Fact]
        public void EvalDefinesAndCalls()
        {
            engine.Eval("(define (engine-twice x) (* 2 x))");
            engine.Eval("(define engine-r (engine-twice 21))");
            Assert.Equal("42", Value("engine-r").ToString());
        }

        // A failure is kept for the host: out of the language gives code 1, any other error the default code 4.
        [Theory]
        [InlineData("(error \"Out of the language: GoSub\")", 1, "Out of the language: GoSub")]
        [InlineData("(engine-no-such-procedure 1)", 4, "Unbound variable: engine-no-such-procedure")]
        public void EvalOfAFailingTextKeepsItsErrorCodeAndMessage(string text, int code, string message)
        {
            Assert.ThrowsAny<Exception>(() => engine.Eval(text));
            Assert.Equal(code, engine.GetFatalErrorCode());
            Assert.Equal(message, engine.GetFatalErrorString());
            Assert.Equal("", engine.GetFileName());   // no VB6 file was being translated
        }

        // Apply: one map of each maps area (maps-1 032, maps-2 066, maps-3 085), fetched through
        // MapManager after the boot, applied to a member reference in the engine's environment.
        [Theory]
        [InlineData("MemoLib.ScrollBarsConstants.HorizontalFixed", "System.Windows.Forms.ScrollBars.Horizontal")]
        [InlineData("MSComCtl2.DayConstants.mvwWednesday", "System.Windows.Forms.Day.Wednesday")]
        [InlineData("VBRUN.DrawStyleConstants.vbInvisible", "System.Drawing.Drawing2D.DashStyle.Custom")]
        public void MapAppliedToAMemberReferenceGivesItsMapping(string name, string mapping)
        {
            var reference = new List<Sexp> { S("&dot") };
            foreach (string part in name.Split('.'))
                reference.Add(Compound.list(S("&id"), new StringAtom(part)));

            Flowable result = MapManager.GetMap(name).apply(Compound.list(Compound.list(reference.ToArray())), null, MapManager.GetMain().getGlobals());

            // 081 binds :id to its r-identifier type (SingleVariableType); the object it builds holds the name as x.
            object made = result.getHead();
            var objectEnv = made.GetType().GetMethod("getEnvironment")?.Invoke(made, null) as Environment;
            Assert.Contains(mapping, (objectEnv != null ? objectEnv.lookupVariable(S("x")) : made).ToString());
        }

        // An event map whose result is built with the runtime's list (044's VSFlexGrid AfterSort, given the event
        // declaration it maps) gives that list, not "Unbound variable: list".
        [Fact]
        public void EventMapBuiltWithListGivesItsMapping()
        {
            Flowable result = MapManager.GetMap("_PRIDALIN_VSFlexGrid.VSFlexGrid.AfterSort").apply(Compound.list(S(">>apply-event-decl")), null, MapManager.GetMain().getGlobals());

            Assert.Equal("('default-rubyeventmigrationfun '\"AfterSort\" '\"C1.Win.C1FlexGrid.SortColEventArgs\" '\"C1.Win.C1FlexGrid.SortColEventHandler\" 'rubyeventvsflexaftersort-correction)", result.ToString());
        }

        [Fact]
        public void AxGuidsOfTheOptionAreIteratedOnceAndAnsweredAsMapped()
        {
            var guids = new List<string>();
            while (engine.IsThereAxGUIDsToNative())
                guids.Add(engine.GetCurrentAxGUIDToNative());

            Assert.Equal(MapManager.GetGUIDs(), guids);
            Assert.Contains(FlexGuid, guids);
            Assert.True(engine.IsGuidBeingMapped(FlexGuid.ToUpperInvariant()));
            Assert.False(engine.IsGuidBeingMapped("{11111111-2222-3333-4444-555555555555}"));
        }

        // A module run at boot registers no closure whose class is a lost piece under another class of the same name:
        // TypesVbMiscFunctions1's own StreamClosure stays out, so the root StreamClosure's case 0 is not bound here.
        [Fact]
        public void RegistrationOfALostClassIsDroppedNotBoundToAnother()
        {
            Assert.Throws<UnknownErrorException>(() => Value("get-mscomctllibcolumnheaderalignment"));
        }

        // 081's LBound rule (Bootstrap/vbupgrade1.cs), booted under :vb+lbound: LBound(a) and LBound(a, 2) both
        // match, and res-to rewrites them through :vb+lbound-> with the dimension that match bound.
        [Fact]
        public void LowerBoundCallIsRewrittenWithAndWithoutItsDimension()
        {
            Globals g = MapManager.GetMain().getGlobals();
            foreach (Compound args in new[] { Compound.list(S("a")), Compound.list(S("a"), new StringAtom("2")) })
            {
                object made = Value(":vb+lbound").apply(args, null, g);
                var objectEnv = ObjectEnv(made);
                Flowable rewritten = objectEnv.lookupVariable(S("res-to")).apply(Compound.nil, null, g);
                Assert.Equal("\"m13956\"", rewritten.ToString());   // what both :vb+lbound-> rules give
            }
        }

        // Through the boot: the rules of the option are loaded into the engine's environment as a migration
        // does (081 ProgramClosure.MigrateProject), and the text the host sends then calls their definitions.
        [Fact]
        public void RulesPackageDefinitionIsBoundAfterTheBoot()
        {
            Assert.Throws<UnknownErrorException>(() => Value("get-gosub-function-name"));
            ExtensibilityRulesLoader.LoadExtensibilityRules();

            engine.Eval("(define engine-gosub (get-gosub-function-name \"Retry\"))");

            Assert.Equal("_GoSub_Retry", Value("engine-gosub").getHead().toUnquotedString());
        }

        // 081 Evaluation2 RuntimeInitializer: the form events bound at boot name OLEDragDrop as VB6 spells it.
        [Fact]
        public void AmbiguousFormEventsNameOleDragDrop()
        {
            Assert.Contains("\"OLEDragDrop\"", Value("ambiguous-form-events").ToString());
        }

        // The on-error-to-try-catch rule that the boot registers (081 MatchClosure, ScriptFile) takes an optional
        // "On Error GoTo 0" after Step2: its ConstantMatcher accepts the zero string as sole argument, no other label.
        [Fact]
        public void OnErrorGotoZeroIsMatchedAndOtherLabelsAreNot()
        {
            var env = new Environment();
            var matcher = new OnErrorResume.MatchClosure.ConstantMatcher(env);
            SymbolAtom gotoForm = S(":vb+on-error-goto");

            Assert.NotSame(KStream.theEmptyStream, matcher.match(Compound.list(gotoForm, new StringAtom("0")), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, new Globals()));
            Assert.Same(KStream.theEmptyStream, matcher.match(Compound.list(gotoForm, new StringAtom("Handler")), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, new Globals()));
        }

        // 081's module-header type (kernel declarations, KSBalancer ListPatternConstructor), booted under
        // :module-header: a header of a module name and one import keeps the import it matched, as res-to reads it.
        [Fact]
        public void ModuleHeaderWithOneImportKeepsThatImport()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Sexp name = Value(":module-name").apply(Compound.list(new StringAtom("Module1")), null, g).getHead();
            Sexp import = Value(":module-include").apply(Compound.list(new StringAtom("System")), null, g).getHead();

            object made = Value(":module-header").apply(Compound.list(name, import), null, g);
            var objectEnv = ObjectEnv(made);

            Assert.Same(import, objectEnv.lookupVariable(S("import")).getHead());
        }

        // The language library's functions (081 statements2, ScmFuncsFile, booted): the object that a call such as
        // format("a", "b") builds answers its method expression-type, called with no arguments as the runtime
        // calls methods, with the type its rule gives.
        [Theory]
        [InlineData(":lang+string+bbxformat", ":string")]
        [InlineData(":lang+string+concat", ":string")]
        [InlineData(":lang+string+and", ":string")]
        [InlineData(":lang+string+rtrim", ":string")]
        public void LanguageFunctionCallAnswersItsExpressionType(string function, string type)
        {
            Globals g = MapManager.GetMain().getGlobals();
            object made = Value(function).apply(Compound.list(new StringAtom("a"), new StringAtom("b")), null, g);
            var objectEnv = ObjectEnv(made);
            object answer = objectEnv.lookupVariable(S("expression-type")).apply(Compound.nil, null, g).getHead();
            Assert.Equal(type, answer.GetType().GetField("className", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(answer).ToString());
        }

        // 081's copy-array rules (SelRules CopyArray RemoveCopyArray), booted: rule closure 2 is one more clause of
        // remove-copy-array (seven in all), so the call keyword :call is not bound to it.
        [Fact]
        public void RemoveCopyArrayRuleTwoIsAClauseOfRemoveCopyArrayNotOfTheCallKeyword()
        {
            Assert.Equal("#<method of 7 clauses>", Value("remove-copy-array").ToString());
            Assert.Throws<UnknownErrorException>(() => Value(":call"));
        }

        // 081 get-isolationlavel (TypesVbMiscFunctions1 SpecialFormClosure2, booted by PreludeFile): ADO's
        // adXactReadCommitted maps to the .NET IsolationLevel member as .NET spells it.
        [Fact]
        public void IsolationLevelConstantMapsToTheDotNetMemberName()
        {
            Flowable result = Value("get-isolationlavel").apply(Compound.list(Compound.list(S("&id"), new StringAtom("adXactReadCommitted"))), null, MapManager.GetMain().getGlobals());

            object made = result.getHead();
            var objectEnv = ObjectEnv(made);
            Assert.Equal("\"ReadCommitted\"", (objectEnv != null ? objectEnv.lookupVariable(S("x")) : made).ToString());
        }

        // 081's web-class event declaration rule (TypesVbWebClassesEvents AmbClosure closure 2, booted): a Sub whose
        // name has no underscore is no Prefix_Event handler, so the default correction does not match it.
        [Fact]
        public void WebClassSubWithoutUnderscoreIsNoEventDeclaration()
        {
            Compound decl = Compound.list(S(":vb-sub-decl"), Compound.nil, Compound.nil, new StringAtom("Main"), Compound.nil, Compound.nil);

            Flowable result = Value("wbcdeclarationeventmigration-defaultcorrection").apply(Compound.list(new StringAtom("Start"), decl), S("callxoperator"), MapManager.GetMain().getGlobals());

            Assert.Same(KStream.theEmptyStream, result);
        }

        // 081 csharp11 features, filter-global-usings (QueryClosure2, booted by RulesFile): a segment whose first
        // statement is no import keeps that statement in front of the filtered rest.
        [Fact]
        public void FilterGlobalUsingsKeepsAStatementThatIsNoImport()
        {
            Sexp statement = Compound.list(S("%call"), new StringAtom("Main"));
            Flowable result = Value("filter-global-usings").apply(Compound.list(new SegmentAtom(Compound.list(statement), Compound.nil)), null, MapManager.GetMain().getGlobals());

            Compound kept = ((SegmentAtom)result.getHead()).segmentValue();
            Assert.Equal(1, kept.Length());
            Assert.Same(statement, kept.car);
        }

        // A rule given arguments it does not take answers as every procedure does (ApplyProtocol.noMatch): a symbol
        // continuation comes back, an ordinary call (null) is out of the language, and callxoperator gets no solution.
        static void AssertAnswersAsAFailedMatch(Flowable closure, Globals globals)
        {
            Compound args = Compound.list(new IntegerAtom(1));
            SymbolAtom caller = S("engine-not-matched");
            Assert.Same(caller, closure.apply(args, caller, globals));
            Assert.Throws<OutOfTheLanguageException>(() => closure.apply(args, null, globals));
            Assert.Same(KStream.theEmptyStream, closure.apply(args, S("callxoperator"), globals));
        }

        // 081 kernel expressions2: the double, date-time, null-time and null-date expression types' ResTo and
        // ExpressionType methods, given arguments they do not take.
        [Theory]
        [InlineData(typeof(Expressions2.SequenceTypeConstructor))]
        [InlineData(typeof(Expressions2.PairTypeConstructor))]
        [InlineData(typeof(Expressions2.ListTypeConstructor))]
        [InlineData(typeof(Expressions2.VectorTypeConstructor))]
        public void ExpressionTypeMethodsGivenArgumentsGiveBackASymbolAndRejectAPlainCall(Type constructor)
        {
            Environment env = new Environment(MapManager.GetMain().env);
            Globals globals = MapManager.GetMain().getGlobals();
            var type = (TypeConstructor)Activator.CreateInstance(constructor, env, globals);
            Environment objectEnv = ObjectEnv(type.apply(Compound.nil, null, globals));

            foreach (SymbolAtom method in new[] { Expressions2.ReservedSymbols.ResToSymbol, Expressions2.ReservedSymbols.ExpressionTypeSymbol })
                AssertAnswersAsAFailedMatch(objectEnv.lookupVariable(method), globals);
        }

        // 081 Rules, the octal expression's methods (QueryClosure): get-str, given an argument it does not take.
        [Fact]
        public void OctalMethodGivenArgumentsItDoesNotTakeAnswersAsAFailedMatch()
        {
            Globals globals = MapManager.GetMain().getGlobals();
            AssertAnswersAsAFailedMatch(new Zenletia.VBUpgrade.Rules.QueryClosure(0, new Environment(MapManager.GetMain().env), globals), globals);
        }

        // The dotted-string rule of get-flexgridcursor (closure 3) splits a string operand of &id at a dot that no
        // second dot follows, and matches the cursor named by everything after that dot, its first character included.
        [Fact]
        public void DottedStringCursorIsWhatFollowsTheDot()
        {
            Globals globals = MapManager.GetMain().getGlobals();
            var rule = new FlexGrid.QueryClosure(3, RuleEnv(null, "string", "match-flexgrid-cursor"), globals);

            Flowable matched = rule.apply(Compound.list(Id("Grid.ab")), null, globals);

            Assert.Equal("(match-flexgrid-cursor (string @(#\\a #\\b)))", matched.getHead().ToString());
        }

        // segment-remove-portion's removing clause (closure 3) takes a code segment and a part of it: the part is
        // cut out where it occurs, and a part that occurs nowhere gives no match.
        [Fact]
        public void SegmentRemovePortionCutsOutOnlyAPartThatOccurs()
        {
            Environment env = MapManager.GetMain().env;
            Globals globals = MapManager.GetMain().getGlobals();
            var removing = new RegionCode.GoalClosure(3, env, globals);
            Sexp code = Segment(S("a"), S("b"), S("c"));

            Flowable cut = removing.apply(Compound.list(code, Compound.list(S("b"))), null, globals);
            Assert.True(cut.getHead().equalp(Compound.list(S("a"), S("c"))), "gave " + cut.getHead());

            Assert.Same(KStream.theEmptyStream, removing.apply(Compound.list(code, Compound.list(S("d"))), S("callxoperator"), globals));
            Assert.Throws<OutOfTheLanguageException>(() => removing.apply(Compound.list(code, Compound.list(S("d"))), null, globals));
        }

        // The runtime's FormMarker (internal): applied to args, it builds the form (tag . args).
        static Flowable FormMarker(SymbolAtom tag) { return (Flowable)Activator.CreateInstance(typeof(Environment).Assembly.GetType("Zenletia.Kablok.Runtime.evaluator.FormMarker"), tag); }

        static Compound Id(string name) { return Compound.list(S("&id"), new StringAtom(name)); }

        // An environment under the booted engine's in which each form name builds its (name . args) form, as the
        // runtime's FormMarker does, and, given a feature name, the switchable feature manager reports that feature on.
        static Environment RuleEnv(string feature, params string[] forms)
        {
            var env = new Environment(MapManager.GetMain().env);
            foreach (string form in forms)
                env.defineVariable(S(form), FormMarker(S(form)));
            if (feature != null)
            {
                var manager = new Environment();
                manager.defineVariable(S("is-feature-on?"), MapManager.GetMain().env.lookupVariable(S("string?")));
                env.defineVariable(S("*switchable-feature-manager*"), new NativeTypedExpression(manager));
                env.defineVariable(S(feature), new StringAtom(feature));
            }
            return env;
        }

        // 081 PatternMatching3 GoalClosure rule 3: a year calendar widget gets its CalendarDimensions property in front
        // of its properties, and keeps the property right after its name (the check reads it, it does not consume it).
        [Fact]
        public void YearCalendarDimensionsRuleKeepsThePropertyAfterTheName()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv("sw-feature+sscalendarwidgets", "&vb-object", "&vb-prop", "&new", "&type");
            Sexp type = Compound.list(S("&type-dot"), Id("SSCalendarWidgets_A"), Id("SSYear"));
            Sexp back = Compound.list(S("&vb-prop"), new StringAtom("BackColor"), new IntegerAtom(5));
            Sexp font = Compound.list(S("&vb-prop"), new StringAtom("Font"), new StringAtom("Arial"));

            Flowable made = new Zenletia.VBUpgrade.PatternMatching3.GoalClosure(3, env, g).apply(Compound.list(type, new StringAtom("Year1"), back, font), null, g);

            Compound built = (Compound)made.getHead();
            Assert.Equal("(&vb-object (&type-dot (&id \"SSCalendarWidgets_A\") (&id \"SSYear\")) \"Year1\" (&vb-prop \"CalendarDimensions\" (&new (&type \"System.Drawing.Size\") 3 4)) (&vb-prop \"BackColor\" 5) (&vb-prop \"Font\" \"Arial\"))", built.ToString());
        }

        // 081 PatternMatching3 PatternClosure2 rule 1: a calendar declaration gets MaxSelectionCount 1 in front of its
        // properties and keeps its first property.
        [Fact]
        public void MaxSelectionRuleKeepsTheFirstProperty()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv("sw-feature+msacal", "&vb-object", "&vb-prop");
            Sexp type = Compound.list(S("&type-dot"), Id("MSACAL"), Id("Calendar"));
            Sexp back = Compound.list(S("&vb-prop"), new StringAtom("BackColor"), new IntegerAtom(5));
            Sexp font = Compound.list(S("&vb-prop"), new StringAtom("Font"), new StringAtom("Arial"));

            Flowable made = new Zenletia.VBUpgrade.PatternMatching3.PatternClosure2(1, env, g).apply(Compound.list(type, new StringAtom("Calendar1"), back, font), null, g);

            Compound built = (Compound)made.getHead();
            Assert.Equal("(&vb-object (&type-dot (&id \"MSACAL\") (&id \"Calendar\")) \"Calendar1\" (&vb-prop \"MaxSelectionCount\" 1) (&vb-prop \"BackColor\" 5) (&vb-prop \"Font\" \"Arial\"))", built.ToString());
        }

        // 081 Rules ArithmeticResultTypeClosure 3: date minus number becomes a call on the date with ONE argument,
        // the negated double, as date plus number does with the double itself.
        [Theory]
        [InlineData(":-", "(:- (force-type (&double) n))")]
        [InlineData(":+", "(force-type (&double) n)")]
        public void DateOperationCallsTheDateWithOneArgument(string op, string argument)
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, ":call", ":dot", "force-type", "&date", ":id", ":-", "&double");
            env.defineVariable(S("equal?"), env.lookupVariable(S("eq?")));   // unbound in the booted engine; the operators are interned symbols

            Flowable made = new Zenletia.VBUpgrade.Rules.ArithmeticResultTypeClosure(3, env, g).apply(Compound.list(S(op), S("&date"), S("d"), S("&double"), S("n")), null, g);

            Compound call = (Compound)made.getHead();
            Assert.Equal(3, call.Length());   // :call, the date member, one argument
            Assert.Equal(argument, call.cdr.cdr.car.ToString());
        }

        // 081's kernel statements (SequenceClosure.cs): Continue While/For/Do bind their operands to x as a segment and
        // Break For binds its one operand, a symbol here, to x itself; res-to hands x on to the statement's -> rule.
        [Theory]
        [InlineData(":continue-while", ":continue-while->", "(jumped @(i))")]
        [InlineData(":continue-for", ":continue-for->", "(jumped @(i))")]
        [InlineData(":continue-do", ":continue-do->", "(jumped @(i))")]
        [InlineData(":break-for", ":break-for->", "(jumped i)")]
        public void LoopJumpStatementIsRewrittenThroughItsTargetRule(string statement, string target, string expected)
        {
            Globals g = MapManager.GetMain().getGlobals();
            engine.Eval("(define (engine-jump-target x) (list 'jumped x))");
            Environment env = MapManager.GetMain().env.adjoin(PairFrame.nil);
            env.defineVariable(S(target), Value("engine-jump-target"));
            switch (statement)
            {
                case ":continue-while": Stmts.RestSegmentConstructor.RegisterRestConstructor(S(statement), env, g); break;
                case ":continue-for": Stmts.RestBindingConstructor.RegisterBindingConstructor(S(statement), env, g); break;
                case ":continue-do": Stmts.SegmentBindingConstructor.RegisterSegmentBinding(S(statement), env, g); break;
                default: Stmts.SingleElementConstructor2.RegisterSingleElement(S(statement), env, g); break;
            }

            object made = env.lookupVariable(S(statement)).apply(Compound.list(S("i")), null, g);
            Flowable rewritten = ObjectEnv(made).lookupVariable(S("res-to")).apply(Compound.nil, null, g);

            Assert.Equal(expected, rewritten.getHead().ToString());
        }

        // A child of the booted environment in which each form keyword the grid rules emit (and segment, the
        // logging and rewriting calls) builds its (keyword . args) form, as the runtime's FormMarker does.
        static Environment GridRuleEnv()
        {
            Environment env = RuleEnv(null);
            foreach (FieldInfo f in typeof(GridCode.SymbolTable2).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var sym = f.GetValue(null) as SymbolAtom;
                if (sym != null && (sym.getName().StartsWith(":") || f.Name == "Segment" || f.Name.StartsWith("Log") || f.Name.StartsWith("Change")))
                    env.defineVariable(sym, FormMarker(sym));
            }
            env.defineVariable(GridCode.SymbolTable2.NewEventObjectName, new StringAtom("grid"));
            return env;
        }

        static Sexp Arg(string type, string name) { return Compound.list(S(":vb-arg"), Globals.FALSE, Compound.list(S(type)), new StringAtom(name)); }

        static Sexp Segment(params Sexp[] items) { return new SegmentAtom(Compound.list(items), Compound.nil); }

        // The condition of the first emitted If whose condition compares (not the Not/IsNothing test).
        static Compound RowGuard(Sexp form)
        {
            var c = form as Compound;
            if (c == null || c == Compound.nil) return null;
            if (c.car == S(":if") && c.cdr.car is Compound && ((Compound)c.cdr.car).car != S(":not"))
                return (Compound)c.cdr.car;
            for (; c != Compound.nil; c = c.cdr)
            {
                Compound found = RowGuard(c.car);
                if (found != null) return found;
            }
            return null;
        }

        // Runs the emitted guard as the VB.NET code would, for a grid of rowCount rows and an event row index.
        static bool Admits(Sexp guard, long rowIndex, long rowCount)
        {
            var c = (Compound)guard;
            if (c.car == S(":and-also")) return Admits(c.cdr.car, rowIndex, rowCount) && Admits(c.cdr.cdr.car, rowIndex, rowCount);
            Func<Sexp, long> operand = x => x is IntegerAtom ? ((IntegerAtom)x).getValue() : x.ToString().EndsWith("(:id \"Count\"))") ? rowCount : rowIndex;
            long left = operand(c.cdr.car), right = operand(c.cdr.cdr.car);
            if (c.car == S(":>")) return left > right;
            if (c.car == S(":<")) return left < right;
            throw new InvalidOperationException("comparison " + c.car);
        }

        // 081 TrueDBGrid code rules, RowColChange handler (LogicClosure rule 2): LastRow is taken from Rows at the
        // previous cell's RowIndex only when that index is a row of the grid; any row of the grid is recorded.
        [Fact]
        public void RowColChangeRecordsThePreviousRowWhenItIsARowOfTheGrid()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Sexp emitted = new GridCode.LogicClosure(2, GridRuleEnv(), g).apply(Compound.list(new StringAtom("e"), Segment(Arg(":variant", "LastRow"), Arg(":integer", "LastCol"))), null, g).getHead();

            Compound guard = RowGuard(emitted);
            Assert.True(Admits(guard, 0, 5));
            Assert.True(Admits(guard, 4, 5));
            Assert.False(Admits(guard, 5, 5));
        }

        // 081 TrueDBGrid code rules, the cell-formatting handler (QueryClosure3 rule 3) and the RowsRemoved handler
        // (RuleClosure6 rule 1): the first data row, RowIndex 0, passes the emitted guard; the header row, -1, does not.
        [Fact]
        public void GridRowGuardsAdmitTheFirstDataRowAndNotTheHeader()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = GridRuleEnv();
            Sexp formatted = new GridCode.QueryClosure3(3, env, g).apply(Compound.list(new StringAtom("e"), Segment(Arg(":integer", "ColIndex"), Arg(":variant", "Value"), Arg(":variant", "Bookmark")), Compound.list(S("body"))), null, g).getHead();
            Sexp deleted = new GridCode.RuleClosure6(1, env, g).apply(Compound.list(new StringAtom("e"), Segment(Arg(":variant", "Bookmark")), Compound.list(S("body"))), null, g).getHead();

            foreach (Sexp emitted in new[] { formatted, deleted })
            {
                Compound guard = RowGuard(emitted);
                Assert.True(Admits(guard, 0, 5));
                Assert.True(Admits(guard, 4, 5));
                Assert.False(Admits(guard, -1, 5));
            }
        }

        // 081 TrueDBGrid code rules, Call of a FetchCellStyle handler (QueryClosure2 rule 1): the six operands are
        // rewritten to cell-formatting event arguments whose column index is the call's Col operand.
        [Fact]
        public void FetchCellStyleCallIsRewrittenWithItsColumn()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Sexp call = Compound.list(S(":call"), S("handler"), S("cond"), S("split"), S("bm"), S("col"), S("style"));

            Sexp emitted = new GridCode.QueryClosure2(1, GridRuleEnv(), g).apply(Compound.list(call), null, g).getHead();

            Assert.Contains("(:rem bm)", emitted.ToString());
            Assert.Contains("(:param col 0 (:nothing) (:nothing) (:new (:constructor \"CellStyleType\")))", emitted.ToString());
        }

        // 081 vb.Line.Height (PatternMatchClosure 1 of its mapping table): a numeric Height set is converted at upgrade time
        // with the vertical twips mapping, as the other Height values are with TwipsToPixelsY.
        [Fact]
        public void LineHeightNumberIsConvertedWithTheVerticalTwips()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, ":=", ":dot", ":id", "->res", "map-horizontal-twips", "map-vertical-twips");
            Sexp set = Compound.list(S("&="), Compound.list(S("&dot"), S("line1"), S("height")), new IntegerAtom(1500));

            Sexp made = new LineRules.PatternMatchClosure(1, env, g).apply(Compound.list(set), null, g).getHead();

            Assert.Equal("(:= (:dot (->res line1) (:id \"Height\")) (map-vertical-twips 1500))", made.ToString());
        }

        // 081 MSDataGridLib.Column.Height (QueryClosure2 0 of its mapping table): the height set matched by the nested form wraps
        // the value in the vertical twips-to-pixels helper.
        [Fact]
        public void DataGridColumnHeightIsConvertedWithTwipsToPixelsY()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "m236306", "z1236285", "z1236287", "z1236307", "z1236291", "m236292", "z1236293", "m236286", "m236288", "m236308", "z1236297");
            var helper = new Environment();
            helper.defineVariable(S("z1236289"), FormMarker(S("z1236289")));
            env.defineVariable(S("m236290"), new NativeTypedExpression(helper));
            env.defineVariable(S("m236296"), S("rest"));
            env.defineVariable(S("m236320"), S("value"));
            Sexp set = Compound.list(S("m236306"), Compound.list(S("z1236285"), S("col"), Compound.list(S("z1236287"), new StringAtom("Height"))), S("h"));

            Sexp made = new ColumnRules.QueryClosure2(0, env, g).apply(Compound.list(set), null, g).getHead();

            Assert.Contains("(m236308 \"VB~TwipsToPixelsY\" h)", made.ToString());
        }

        // 081 free-COM-objects rules, MatcherClosure2 rule 2: the body Seq of a sub with no Try is wrapped in a Try whose
        // Finally frees the variable, and the parts of the sub after the body stay after it, in order.
        [Fact]
        public void FreeComObjectsTryWrapKeepsThePartsAfterTheBody()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, ":vb-sub-decl", ":seq", ":try", ":catches", ":finally", ":id", "get-free-com-objects-call", "remove-com-null-assign-at-end", "generate-release-for-local-var?");
            Sexp sub = Compound.list(S(":vb-sub-decl"), S("a"), Compound.list(S(":seq"), S("s")), S("b"), S("c"));

            Sexp built = new FreeComObjects.MatcherClosure2(2, env, g).apply(Compound.list(sub, new StringAtom("x")), null, g).getHead();

            Assert.Equal("(:vb-sub-decl a (:seq (:try (:seq remove-com-null-assign-at-end \"x\" @(s)) (:catches (:finally (:seq (get-free-com-objects-call (:id \"x\") #t)))))) b c)", built.ToString());
        }

        // A procedure that answers the same value whatever it is given.
        class Answer : ClosureAtom
        {
            readonly Flowable value;
            public Answer(Flowable value) { this.value = value; }
            public override Flowable apply(Compound args, Flowable exp, Globals globals) { return value; }
        }

        // An object whose methods are the given names, each building its (name . args) form.
        static Sexp ObjectWithMethods(params string[] methods)
        {
            var objectEnv = new Environment();
            foreach (string m in methods)
                objectEnv.defineVariable(S(m), FormMarker(S(m)));
            return new NativeTypedExpression(objectEnv);
        }

        // 081 VB declarations 3, the array branch of RuleClosure3.EvaluateRule: a node found in the lookup table and
        // processed, with conversion on, is initialized by ArraysHelper.InitializeArray(type, dimensions...), the
        // argument list holding the dimensions themselves.
        [Fact]
        public void ArrayInitializationCallIsGivenTheDimensions()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "values", "r-expressionstatement", ":=", "identifier", "type-of", "argument-list-symbol", "%concat", "new-temp-name-symbol", "block", "local-declaration-symbol", "&integer", "%for-each", "loop-variable-symbol", "member-access-symbol", "%this", "indexer-symbol", "invoke-symbol", "increment-symbol");
            env.defineVariable(S("equal?"), env.lookupVariable(S("eq?")));
            env.defineVariable(S("contains-symbol"), new Answer(Globals.TRUE));
            env.defineVariable(S("conversion-enabled-symbol"), Globals.TRUE);
            env.defineVariable(S("lookup-table-symbol"), ObjectWithMethods("index-of-method-symbol"));
            env.defineVariable(S("c"), ObjectWithMethods("qualify-method-symbol", "context-field-symbol"));
            env.defineVariable(S("code-model-symbol"), ObjectWithMethods("create-call-method-symbol"));
            env.defineVariable(S("n"), ObjectWithMethods("value"));
            env.defineVariable(S("processed-names-symbol"), Compound.nil);
            foreach (string name in new[] { "prefix", "scope", "name" })
                env.defineVariable(S(name), new StringAtom(name));
            env.defineVariable(S("dimensions-symbol"), Compound.list(new IntegerAtom(3), new IntegerAtom(5)));

            string made = new Decl3.RuleClosure3().EvaluateRule(env, g).getHead().ToString();

            // The argument list is spliced into the call after the node's type.
            Assert.Contains("\"InitializeArray\" (type-of ", made);
            Assert.Contains(">) argument-list-symbol 3 5)", made);
        }

        // 081 VB declarations, the user-type alias rule (QueryClosure 1): a user type found in the library types
        // table, so with type info other than the default definition, is aliased under "Module.TypeName", the key
        // the alias readers look up, and not under the bare module name.
        [Fact]
        public void LibraryUserTypeIsAliasedUnderItsQualifiedName()
        {
            Globals g = MapManager.GetMain().getGlobals();
            var point = new Environment();
            point.defineVariable(S("name"), new StringAtom("Point"));
            var type = new NativeTypedExpression(point);
            var symbols = new Environment();
            symbols.defineVariable(S("add-global-type"), FormMarker(S("add-global-type")));
            var libraryTypes = new Khash(Khash.EQUAL);
            libraryTypes.put(new StringAtom("Point"), new SegmentAtom(Compound.list(Compound.list(Declarations.MigrationSymbols.Epair, new StringAtom("Lib.Point"), S("point-info"))), Compound.nil));
            var aliases = new Khash(Khash.EQUAL);
            var env = new Environment(MapManager.GetMain().env);
            env.defineVariable(S("type"), type);
            env.defineVariable(S("type-name"), new StringAtom("Point"));
            env.defineVariable(S("*current-module-name*"), new StringAtom("Shapes"));
            env.defineVariable(S("vb-user-type"), new Answer(Globals.TRUE));
            env.defineVariable(S("*library-types*"), libraryTypes);
            env.defineVariable(S(">>type-definition"), FormMarker(S(">>type-definition")));
            env.defineVariable(S("equal?"), Value("eq?"));
            env.defineVariable(S("*symbol-table*"), new NativeTypedExpression(symbols));
            env.defineVariable(S("*aliases-table*"), aliases);
            env.defineVariable(S("*processing-activex*"), Globals.FALSE);

            new Declarations.QueryClosure(1, env, g).apply(Compound.nil, null, g);

            Assert.Same(type, aliases.get(new StringAtom("Shapes.Point")));
            Assert.Null(aliases.get(new StringAtom("Shapes")));
        }

        // 081 VB declarations, the module modifier's methods (ListBranchClosure): lprint prints its own keyword, Module.
        [Fact]
        public void ModuleModifierPrintsTheModuleKeyword()
        {
            Globals g = MapManager.GetMain().getGlobals();
            var lprint = new Declarations.ListBranchClosure(1, new Environment(MapManager.GetMain().env), g);

            Assert.Equal("\"Module\"", lprint.apply(Compound.nil, null, g).getHead().ToString());
        }

        // 081 util classes, QueryClosure2.RunSetup: the procedure defined twice under z165523 (lines 208-209) tries its
        // later clause 5 first, so an (m65230 key value) first argument is rewritten through the template with the
        // second argument, and clause 4 (any two arguments, the first back) is only the fallback.
        [Fact]
        public void RunSetupTemplateClauseRewritesAMatchingArgumentBeforeTheCatchAll()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "m65230", "z165529");
            env.defineVariable(QueryRules.Symbols.m65296, new Answer(Globals.TRUE));
            env.defineVariable(QueryRules.Symbols.z165439, new Answer(Globals.FALSE));
            env.defineVariable(QueryRules.Symbols.m65530, S("whole"));
            env.defineVariable(QueryRules.Symbols.z165521, S("outer"));
            env.defineVariable(QueryRules.Symbols.z165523, new QueryRules.QueryClosure2(4, env, g));
            env.defineVariable(QueryRules.Symbols.z165523, new QueryRules.QueryClosure2(5, env, g));

            Sexp pair = Compound.list(QueryRules.Symbols.m65230, S("key"), S("value"));
            Flowable result = env.lookupVariable(QueryRules.Symbols.z165523).apply(Compound.list(pair, S("y")), null, g);

            Assert.Equal("(z165529 whole (m65230 y value))", result.getHead().ToString());
        }

        // 081 wc_declarations4 AtomTable registers FormEventSetup ((&arg-paramarray ...)) then ControlSetup
        // ((&arg (&optional) ...)) under vb-optional-arg-declaration; the util-functions2 check that every
        // parameter is optional needs both: in the booted environment and when built again in that order.
        [Fact]
        public void OptionalArgDeclarationAcceptsParamArrayAndOptionalArg()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment child = MapManager.GetMain().env.adjoin(PairFrame.nil);
            new Decl4.FormEventSetup(child, g);
            new Decl4.ControlSetup(child, g);
            Sexp paramArray = Compound.list(S("&arg-paramarray"), S("rest"));
            Sexp optional = Compound.list(S("&arg"), Compound.list(S("&optional")), S("x"));
            Sexp required = Compound.list(S("&arg"), Compound.list(S("&byval")), S("x"));
            foreach (Environment env in new[] { MapManager.GetMain().env, child })
            {
                Assert.True(AMHelper.isType(S("vb-optional-arg-declaration"), paramArray, env, g));
                Assert.True(AMHelper.isType(S("vb-optional-arg-declaration"), optional, env, g));
                Assert.False(AMHelper.isType(S("vb-optional-arg-declaration"), required, env, g));
            }
        }

        // Expression types of the booted engine whose earlier properties test numbers (number?): a number is a
        // constant, a literal and an extended number, and a symbol is none of them.
        [Theory]
        [InlineData("r-constant-expression")]
        [InlineData("r-literal-expression")]
        [InlineData("r-number-extended")]
        public void NumberTypesAcceptANumberAndRejectASymbol(string type)
        {
            Globals g = MapManager.GetMain().getGlobals();
            Assert.True(AMHelper.isType(S(type), new IntegerAtom(3), MapManager.GetMain().env, g));
            Assert.False(AMHelper.isType(S(type), S("x"), MapManager.GetMain().env, g));
        }

        // A procedure that answers its argument at the given position.
        class Argument : ClosureAtom
        {
            readonly int index;
            public Argument(int index) { this.index = index; }
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                for (int i = 0; i < index; i++) args = args.cdr;
                return args.car;
            }
        }

        // A procedure that answers TRUE or FALSE as the test holds for its first argument.
        class Predicate : ClosureAtom
        {
            readonly Func<Sexp, bool> test;
            public Predicate(Func<Sexp, bool> test) { this.test = test; }
            public override Flowable apply(Compound args, Flowable exp, Globals globals) { return test(args.car) ? Globals.TRUE : Globals.FALSE; }
        }

        // The string of the characters it is given, as the rules' string builds it.
        class CharactersToString : ClosureAtom
        {
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                var text = new System.Text.StringBuilder();
                for (Compound c = args; c != Compound.nil; c = c.cdr)
                    text.Append(((CharacterAtom)c.car).getValue());
                return new StringAtom(text.ToString());
            }
        }

        // 081 native mappings, the type-info equality's element check (QueryClosure2 rule 3): two constant entries are
        // compared by the renamed names of their constants, so constants of different names make the types unequal.
        [Theory]
        [InlineData("A", true)]
        [InlineData("B", false)]
        public void ConstantEntriesAreComparedByTheirConstantNames(string otherName, bool equal)
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "epair");
            env.defineVariable(S("equal?"), Value("eq?"));
            var renaming = new Environment();
            renaming.defineVariable(S("get-renamed-name"), new Argument(1));
            renaming.defineVariable(S("const"), S("const"));
            renaming.defineVariable(S("field"), S("field"));
            env.defineVariable(S("*renaming-table*"), new NativeTypedExpression(renaming));
            env.defineVariable(S("full-type-name1"), new StringAtom("Lib.T1"));
            env.defineVariable(S("full-type-name2"), new StringAtom("Lib.T2"));
            env.defineVariable(S("are-equal?"), Globals.TRUE);
            Sexp first = Compound.list(S("epair"), new StringAtom("A"), Compound.list(S("epair"), S("integer"), new IntegerAtom(1)));
            Sexp second = Compound.list(S("epair"), new StringAtom(otherName), Compound.list(S("epair"), S("integer"), new IntegerAtom(1)));

            new NativeMappings.QueryClosure2(3, env, g).apply(Compound.list(first, second), null, g);

            Assert.Equal(equal, env.lookupVariable(S("are-equal?")).getHead() != Globals.FALSE);
        }

        // 081 native mappings, add-native-declaration (QueryClosure4 rule 3): a library name with a path whose parts are
        // separated by double backslashes is registered under the library name alone.
        [Fact]
        public void NativeDeclarationIsRegisteredUnderTheLibraryNameWithoutItsPath()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "gethash", "puthash");
            env.defineVariable(S("string"), new CharactersToString());
            env.defineVariable(S("fix-library-name"), new NativeMappings.QueryClosure4(1, env, g));
            env.defineVariable(S("fix-library-name"), new NativeMappings.QueryClosure4(2, env, g));
            env.defineVariable(S("get-native-library-name"), new NativeMappings.QueryClosure4(1, env, g));
            env.defineVariable(S("get-native-library-name"), new NativeMappings.QueryClosure4(0, env, g));
            env.defineVariable(S("null?"), new Answer(Globals.FALSE));
            env.defineVariable(S("is-decl-already-added?"), new Answer(Globals.TRUE));

            Sexp made = new NativeMappings.QueryClosure4(3, env, g).apply(Compound.list(new StringAtom(@"C:\\Win\\foo"), S("decl"), S("table")), null, g).getHead();

            Assert.Equal("(puthash \"foo\" table (gethash \"foo\" table))", made.ToString());
        }

        // 081 patches, the Word Columns.Item rule: its binder gives the rule its one argument as the expression the rule
        // reads, so an expression that is no Columns.Item call is left to other rules (nil).
        [Fact]
        public void ColumnsItemRuleReadsTheExpressionItsBinderBinds()
        {
            Globals g = MapManager.GetMain().getGlobals();
            var env = new Environment(MapManager.GetMain().env);
            var rule = new Patches.ExpressionClosure();

            Flowable frame = rule.BindColsX(Compound.list(Id("cols")), env, g);

            Assert.Same(Compound.nil, rule.ApplyColsItemRule(env.adjoin((Frame)frame.getHead()), g));
        }

        // 081 util functions 1, the resize-with-keep-contents rule (RuleClosure 1): an inconsistent array of two
        // dimensions is given a long array of lengths and a long array of lower bounds, each with one entry per dimension.
        [Fact]
        public void PreservedResizeOfAnInconsistentArrayGivesOneLowerBoundPerDimension()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, ":=", ":array", ":dimensions", ":cast", ":new", ":long", ":curly", "get-length", "get-lower-bound");
            env.defineVariable(S("segment-length"), new Answer(new IntegerAtom(2)));
            env.defineVariable(S("ranges-to-empty-ranges"), new Answer(Compound.list(S("e1"), S("e2"))));
            env.defineVariable(S("*helpers*"), ObjectWithMethods("sc+fun-call-generic-id"));
            Compound args = Compound.list(S("a"), Globals.TRUE, Globals.TRUE, Compound.nil, S("t"), Segment(S("d1"), S("d2")), S("v"), S("r"));

            string made = new UtilFunctions1.RuleClosure(1, env, g).apply(args, null, g).getHead().ToString();

            Assert.Contains("(:curly (get-length d1) (get-length d2))", made);
            Assert.Contains("(:curly (get-lower-bound d1) (get-lower-bound d2))", made);
        }

        // 081 util functions 5, LogicGoalClosure: goal 1 removes the entry whose key is the one asked for, and goal 0
        // gives that entry's value.
        [Fact]
        public void EntryWithTheRequestedKeyIsTheOneRemovedAndLookedUp()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "m50148", "z149699");
            env.defineVariable(UtilFunctions5.SymbolCatalog.z151283, new Answer(Globals.TRUE));
            SymbolAtom entry = UtilFunctions5.SymbolCatalog.z154755;
            Sexp entries = Segment(Compound.list(entry, S("a"), new IntegerAtom(1)), Compound.list(entry, S("b"), new IntegerAtom(2)), Compound.list(entry, S("c"), new IntegerAtom(3)));

            Flowable removed = new UtilFunctions5.LogicGoalClosure(1, env, g).apply(Compound.list(entries, S("b")), null, g);
            Flowable found = new UtilFunctions5.LogicGoalClosure(0, env, g).apply(Compound.list(entries, S("b"), S("none")), null, g);

            Assert.Equal("(z149699 (z154755 a 1) (z154755 c 3))", removed.getHead().ToString());
            Assert.Equal("2", found.getHead().ToString());
        }

        // 081 util functions 6, the constant division rule (ConstantFoldingClosure 0): 8 / 4 is folded to 2, and 7 / 2,
        // whose quotient is not whole, is left as it is.
        [Fact]
        public void DivisionOfConstantsIsFoldedOnlyWhenTheQuotientIsWhole()
        {
            Globals g = MapManager.GetMain().getGlobals();
            var rule = new UtilFunctions6.ConstantFoldingClosure(0, RuleEnv(null, "simplify-arithmetic-expression"), g);

            Flowable whole = rule.apply(Compound.list(Compound.list(S(":/"), new IntegerAtom(8), new IntegerAtom(4))), S("not-folded"), g);
            Flowable half = rule.apply(Compound.list(Compound.list(S(":/"), new IntegerAtom(7), new IntegerAtom(2))), S("not-folded"), g);

            Assert.Equal("(simplify-arithmetic-expression 2)", whole.getHead().ToString());
            Assert.Equal("not-folded", half.getHead().ToString());
        }

        // 081 util functions, const-expression? of three or more arguments (MatchClosure5 rule 0): each argument is
        // checked in turn, so a plain name among VB operations makes the list not constant.
        [Fact]
        public void ConstExpressionOfManyArgumentsChecksEachArgument()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null);
            env.defineVariable(S("vb-operation"), new Predicate(x => x is NativeTypedExpression));
            var rule = new UtilFunctions.MatchClosure5(0, env, g);
            Sexp operation = ObjectWithMethods("const-expression?");

            Assert.Same(Globals.TRUE, rule.apply(Compound.list(operation, operation, operation), null, g).getHead());
            Assert.Same(Globals.FALSE, rule.apply(Compound.list(operation, S("x"), operation), null, g).getHead());
        }

        // 081 kernel expressions generator, QueryClosure closure 1: the arguments, bound as one segment, become the
        // initializer of a new Object[].
        [Fact]
        public void ObjectArrayInitializerHoldsTheArguments()
        {
            Globals g = MapManager.GetMain().getGlobals();
            Environment env = RuleEnv(null, "%new", "%user-type", "%curly");
            env.defineVariable(S("construct-objects"), new Argument(0));

            Sexp made = new GeneratorExpressions1.QueryClosure(1, env, g).apply(Compound.list(S("a"), S("b")), null, g).getHead();

            Assert.Equal("(%new (%user-type \"Object[]\") (%curly a b))", made.ToString());
        }

        // 081 ActiveX component manager, the component-server startup rule (ErrorProcedure closure 1, the factory path):
        // the generated Cast(Of T) returns the shared factory's cast result from inside its Try.
        [Fact]
        public void ComponentFactoryCastReturnsTheForwardedCastResult()
        {
            Globals g = MapManager.GetMain().getGlobals();
            var env = new Environment(MapManager.GetMain().env);
            foreach (FieldInfo f in typeof(ComponentManager.LispSymbols).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (f.GetValue(null) is SymbolAtom)
                    env.defineVariable((SymbolAtom)f.GetValue(null), FormMarker((SymbolAtom)f.GetValue(null)));
            env.defineVariable(ComponentManager.LispSymbols.IsPrjFromCompServer, new Answer(Globals.TRUE));
            env.defineVariable(ComponentManager.LispSymbols.GenerateCsharp, Globals.FALSE);
            env.defineVariable(ComponentManager.LispSymbols.MainAlreadyAdded, Globals.TRUE);
            env.defineVariable(ComponentManager.LispSymbols.ComponentServerClassList, Compound.nil);
            env.defineVariable(ComponentManager.LispSymbols.ProjectNameGlobal, new StringAtom("Server"));
            env.defineVariable(ComponentManager.LispSymbols.Helpers, ObjectWithMethods("sc+class-ref-str", "sc+constructor"));

            string made = new ComponentManager.ErrorProcedure(1, env, g).apply(Compound.nil, null, g).getHead().ToString();

            Assert.Contains("(:try (:seq (:return (:funcall (:dot (:id \"SharedInstance\")", made);
        }
    }
}
