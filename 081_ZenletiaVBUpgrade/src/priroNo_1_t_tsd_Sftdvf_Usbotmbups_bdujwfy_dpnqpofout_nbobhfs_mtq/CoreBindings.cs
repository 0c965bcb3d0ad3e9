/*
 * Builds a Kablok runtime object that sets up the component-server helper routines and state in an
 * evaluator environment. Install binds a new instance under a symbol the caller gives. The
 * constructor also binds the instance under ActivexComponentsManager, so one object is reachable
 * by two names. execbody defines the helper methods only the first time an environment is set up.
 * On every run it then rebinds the instancing, project-type and implementation constants and
 * resets the mutable options to fresh tables, a fresh class list, default choices and a cleared
 * main-added flag.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
    #region Using Directives
    using String = System.String;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;
    #endregion
    /// <summary>
    /// Marked Serializable, so the env, globals and type fields the constructor sets travel with
    /// the instance when it is serialized; as a TypeConstructor its behaviour comes from the
    /// execbody and match overrides.
    /// </summary>
    [System.Serializable]
    public class CoreBindings : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        
        #region Constructors and destructors
        /// <summary>
        /// Creates the instance, which the constructor has already bound under
        /// ActivexComponentsManager, then binds it to functor as well; the caller gets back
        /// whatever defineVariable returns.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) 
        {
			return env.defineVariable(functor, new CoreBindings(env, globals));
		}       
        #endregion
        #region Public Methods
        /// <summary>
        /// Order matters here: the Multiuse and ImplementationNoComponentServer lookups read
        /// bindings made earlier in this same body. MakehashEqual, Segment,
        /// SwitchableFeatureManager and SwFeatureActivexExe are never defined here, so they must
        /// already be bound in env when this runs.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only once per environment, while everything after this block
            // runs on every call, so a repeated run resets state without redefining procedures.
            if (!env.IsInitialized()) 
            {
                // Each helper is a closure object that carries an index together with the
                // environment and globals. The closure classes mostly come in runs of indices 0 to
                // 3, so the pair of class and index, not the class alone, marks which routine is
                // bound.
                env.defineMethod(LispSymbols.InitProjectType, new EvaluationClosure(0, env, globals));
                env.defineMethod(LispSymbols.InitGlobalVars, new EvaluationClosure(1, env, globals));
                env.defineMethod(LispSymbols.AnalyzeClassAttributes, new EvaluationClosure(2, env, globals));
                env.defineMethod(LispSymbols.GetClassModifier, new EvaluationClosure(3, env, globals));
                env.defineMethod(LispSymbols.IsCurrentClassNotCreatable, new ConditionalClosure(0, env, globals));
                env.defineMethod(LispSymbols.IsCurrentClassPrivate, new ConditionalClosure(1, env, globals));
                env.defineMethod(LispSymbols.CheckChangeInstancingEwi, new ConditionalClosure(2, env, globals));
                env.defineMethod(LispSymbols.NeedsConstructorInternal, new ConditionalClosure(3, env, globals));
                env.defineMethod(LispSymbols.AddInheritsClass, new SpecialFormClosure(0, env, globals));
                env.defineMethod(LispSymbols.AddMethodsForComponentClass, new SpecialFormClosure(1, env, globals));
                env.defineMethod(LispSymbols.GetFactoryName, new SpecialFormClosure(2, env, globals));
                env.defineMethod(LispSymbols.AddInitGlobalDelegates, new SpecialFormClosure(3, env, globals));
                env.defineMethod(LispSymbols.AddMethodsForModule, new PredicateProcedure(0, env, globals));
                env.defineMethod(LispSymbols.AddInitGlobalVarsCode, new PredicateProcedure(1, env, globals));
                env.defineMethod(LispSymbols.HasGlobalVarsCheck, new PredicateProcedure(3, env, globals));
                env.defineMethod(LispSymbols.HasGlobalVarsCheck, new SpecialFormClosure2(0, env, globals));
                env.defineMethod(LispSymbols.IsGlobalVar, new SpecialFormClosure2(1, env, globals));
                env.defineMethod(LispSymbols.AddGlobalVar, new SpecialFormClosure2(2, env, globals));
                env.defineMethod(LispSymbols.GetProjectType, new SpecialFormClosure2(3, env, globals));
                env.defineMethod(LispSymbols.GetProjectType, new ClauseClosure(0, env, globals));
                env.defineMethod(LispSymbols.GetCurGlobalVars, new ClauseClosure(1, env, globals));
                env.defineMethod(LispSymbols.IsClassFromCompServer, new ClauseClosure(2, env, globals));
                env.defineMethod(LispSymbols.IsClassFromCompServer, new ClauseClosure(3, env, globals));
                env.defineMethod(LispSymbols.IsClassFromCompServer, new StringProcedure(0, env, globals));
                env.defineMethod(LispSymbols.IsPrjFromCompServer, new StringProcedure(1, env, globals));
                env.defineMethod(LispSymbols.IsPrjFromCompServer, new StringProcedure(2, env, globals));
                env.defineMethod(LispSymbols.IsClassFromCompServerOfActivexExe, new StringProcedure(3, env, globals));
                env.defineMethod(LispSymbols.ConvertDimToProp, new VectorProcedure(0, env, globals));
                env.defineMethod(LispSymbols.ConvertDimToProp, new VectorProcedure(1, env, globals));
                env.defineMethod(LispSymbols.IsCurPrjStatelessActivexExe, new VectorProcedure(2, env, globals));
                env.defineMethod(LispSymbols.GetImplementationType, new VectorProcedure(3, env, globals));
                env.defineMethod(LispSymbols.GetEmptyInternalConstructor, new IOProcedure(0, env, globals));
                env.defineMethod(LispSymbols.GenerateNewUsingComponentServer, new IOProcedure(1, env, globals));
                env.defineMethod(LispSymbols.GenerateDisposeUsingComponentServer, new IOProcedure(2, env, globals));
                env.defineMethod(LispSymbols.PrjNeedMainInvocation, new IOProcedure(3, env, globals));
                env.defineMethod(LispSymbols.GenerateClientCode, new CharacterProcedure(0, env, globals));
                env.defineMethod(LispSymbols.GeneratesMainInvokationCode, new CharacterProcedure(1, env, globals));
                env.defineMethod(LispSymbols.GeneratesMainInvokationCode, new CharacterProcedure(2, env, globals));
                env.defineMethod(LispSymbols.AddDefaultInstanceMethod, new CharacterProcedure(3, env, globals));
                env.defineMethod(LispSymbols.GetTypeName, new LogicOperatorClosure(0, env, globals));
                env.defineMethod(LispSymbols.GetMainCodeStart, new LogicOperatorClosure(1, env, globals));
                env.defineMethod(LispSymbols.GetMainCodeEnd, new LogicOperatorClosure(2, env, globals));
                env.defineMethod(LispSymbols.AddMainForFactoryStart, new LogicOperatorClosure(3, env, globals));
                env.defineMethod(LispSymbols.AddMainForFactoryEnd, new ErrorProcedure(0, env, globals));
                env.defineMethod(LispSymbols.AddComponentFactory, new ErrorProcedure(1, env, globals));
            }
            // These are the instancing words. The project-type symbols StandardExe through
            // ActivexControl reuse the first four of these constants, and three implementation
            // kinds reuse them too, so a value alone does not tell which group it came from.
            env.defineVariable(LispSymbols.PrivateWord, ComponentServerConstants.m251572);
            env.defineVariable(LispSymbols.PublicNotCreatable, ComponentServerConstants.m251574);
            env.defineVariable(LispSymbols.Singleuse, ComponentServerConstants.m251576);
            env.defineVariable(LispSymbols.GlobalSingleuse, ComponentServerConstants.m251578);
            env.defineVariable(LispSymbols.Multiuse, ComponentServerConstants.m251580);
            env.defineVariable(LispSymbols.GlobalMultiuse, ComponentServerConstants.m251582);
            env.defineVariable(LispSymbols.Form, ComponentServerConstants.m251584);
            env.defineVariable(LispSymbols.StandardExe, ComponentServerConstants.m251572);
            env.defineVariable(LispSymbols.ActivexDll, ComponentServerConstants.m251574);
            env.defineVariable(LispSymbols.ActivexExe, ComponentServerConstants.m251576);
            env.defineVariable(LispSymbols.ActivexControl, ComponentServerConstants.m251578);
            // ImplementationNoComponentServer is the one implementation value not shared with an
            // instancing word, and it becomes the default for ComponentServerImplementation below.
            env.defineVariable(LispSymbols.ImplementationNoComponentServer, ComponentServerConstants.m251590);
            env.defineVariable(LispSymbols.ImplementationNoDomains, ComponentServerConstants.m251572);
            env.defineVariable(LispSymbols.ImplementationWithDomains, ComponentServerConstants.m251574);
            env.defineVariable(LispSymbols.ImplementationProcess, ComponentServerConstants.m251578);
            // The default instancing is Multiuse, read from the binding made a few lines above, so
            // that binding must come first.
            env.defineVariable(LispSymbols.AttributesTypeOption, env.lookupVariable(LispSymbols.Multiuse));
            // MakehashEqual is applied to the empty list three separate times, so the three
            // options never share one table, and each rerun binds a new empty table in place of
            // one filled by an earlier run.
            env.defineVariable(LispSymbols.ProjectTypeOption, env.lookupVariable(LispSymbols.MakehashEqual).apply(Compound.nil, null, globals));
            env.defineVariable(LispSymbols.CurGlobalVarsOption, env.lookupVariable(LispSymbols.MakehashEqual).apply(Compound.nil, null, globals));
            env.defineVariable(LispSymbols.GlobalVarsOption, env.lookupVariable(LispSymbols.MakehashEqual).apply(Compound.nil, null, globals));
            // The current implementation starts out as the no-component-server value, which must
            // be bound before this lookup.
            env.defineVariable(LispSymbols.ComponentServerImplementation, env.lookupVariable(LispSymbols.ImplementationNoComponentServer));
            // This is evaluated once per execbody: IsFeatureOn is sent to the
            // SwitchableFeatureManager with a one-element list holding SwFeatureActivexExe. The
            // stored result is a snapshot, so a later change to that feature is not seen until
            // execbody runs again.
            env.defineVariable(LispSymbols.IsFeatureEnabled, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(LispSymbols.SwFeatureActivexExe).crossCons(Compound.nil), null, globals));
            // The component-server class list starts as the result of Segment applied to no
            // arguments, and a rerun replaces it the same way.
            env.defineVariable(LispSymbols.ComponentServerClassList, env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals));
            // Cleared on every run, so each fresh pass starts with the main invocation not yet
            // added.
            env.defineVariable(LispSymbols.MainAlreadyAdded, Globals.FALSE);
        }
        
        /// <summary>
        /// Matches the argument list. An empty list succeeds with an empty frame that holds no
        /// bindings. Any other list fails by giving the empty stream of results.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frm = PairFrame.nil;
            // Compares by reference to the shared nil compound, so only that exact object counts
            // as empty.
            if (exp == Compound.nil) 
            {
                return frm;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        #region Constructors and destructors
        /// <summary>
        /// The base receives the qualified name, while the type field holds the short one.
        /// </summary>
        public CoreBindings(Environment e, Globals g) : base (LispSymbols.ActivexComponentsManagerQualified)
        {
            this.env = e;
            this.globals = g;
            this.type = LispSymbols.ActivexComponentsManager;
            // As a side effect of construction, making an instance in any env also rebinds
            // ActivexComponentsManager there to that newest instance.
            e.defineVariable(LispSymbols.ActivexComponentsManager, this);
        }
        #endregion 
		#endregion
    }
}
