/*
 * Builds a tab-control mapping expression for the Kablok runtime. apply first binds its single
 * argument under XSymbol. It then calls functions looked up from that extended environment to
 * build four pairs, from ActiveXToIntrinsicName, InheritanceName, TypeMapsName and
 * DefaultPropertiesName. It hands the four pairs, as one list, to the function bound to
 * ExtendSymbol. CreateArgumentFrame must succeed before any lookup, since every lookup runs in the
 * environment its frame extends. The constant argument lists are built on first use and kept in
 * static MapLiterals fields, so all instances and all calls share them.
 */
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom: the environment given to the constructor goes to the base class, and apply
	/// reads it back as the inherited env that each call extends.
	/// </summary>
	[System.Serializable]
	public class SSDesignerWidgetsTabs_CTab : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDesignerWidgetsTabs_CTab(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
		{
		}
		/// <summary>
		/// Uses args only through CreateArgumentFrame, so an argument list that is not exactly one
		/// element long throws before any function is looked up. The value returned is whatever the
		/// extend function returns for the four-pair list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts as null and is passed to CreateArgumentFrame as it is; the real environment
			// is made only after the frame exists.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CreateArgumentFrame(args, environment, globals);
			// A reference comparison with the shared theEmptyStream instance is how
			// CreateArgumentFrame reports a wrong argument count. For example, both () and (a b)
			// end up here and throw.
			if ((System.Object) bindings == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The head of the returned value is cast to Frame and adjoined to the captured env, so
			// every lookup below runs in an environment that contains the XSymbol binding.
			environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) bindings.getHead());
			// Functions are looked up at call time, not at construction time. If ExtendSymbol or
			// ExprPair is rebound in the environment, later calls use the new binding.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExtendSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXPairFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeXArgs;
			// On the first call this builds the list (ActiveXToIntrinsicName TabPageTypeName) and
			// stores it. Later calls from any instance reuse that same Compound, so any change
			// made to it would be seen by every later call.
			if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList18) != null)
				activeXArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList18;
			else
			{
				activeXArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.ActiveXToIntrinsicName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.TabPageTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList18 = activeXArgs;
			}
			// Null is passed as exp, so the pair function gets only the cached two-element list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXPair = activeXPairFunc.apply(activeXArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			// The same ExprPair symbol is looked up again; all four pairs come from whatever
			// ExprPair is bound to.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePairFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.InheritanceName;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.TypeKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArgs;
			// Same lazy caching, here for the one-element list (VbControlExtenderName) in
			// CachedList17.
			if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList17) != null)
				extenderArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList17;
			else
			{
				extenderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.VbControlExtenderName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList17 = extenderArgs;
			}
			// The inner call runs first: the type function is applied to (VbControlExtenderName).
			// Its result is consed onto nil and InheritanceName is consed in front, giving the
			// two-element list (InheritanceName typeResult) that the pair function receives.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePair = inheritancePairFunc.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) inheritanceKey).crossCons(typeFunc.apply(extenderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsPairFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.TypeMapsName;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tabPageArgs;
			// Cached one-element list (TabPageTypeName). It is a separate Compound from the
			// two-element list in CachedList18, although both contain TabPageTypeName.
			if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList16) != null)
				tabPageArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList16;
			else
			{
				tabPageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.TabPageTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList16 = tabPageArgs;
			}
			// Same shape as the inheritance pair: (TypeMapsName constructorResult), where the
			// constructor function receives the cached (TabPageTypeName) list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsPair = typeMapsPairFunc.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) typeMapsKey).crossCons(constructorFunc.apply(tabPageArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable defaultPropertiesPairFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaultPropertiesArgs;
			// The cached list is (DefaultPropertiesName CaptionName). Unlike the inheritance and
			// type-map pairs, the pair function gets this list directly, with no inner call.
			if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList15) != null)
				defaultPropertiesArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList15;
			else
			{
				defaultPropertiesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.DefaultPropertiesName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CaptionName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList15 = defaultPropertiesArgs;
			}
			// Conses the four pairs onto nil in order, so extend receives (activeXPair
			// inheritancePair typeMapsPair defaultPropertiesPair). The default-properties pair is
			// computed here, as the last step before extend is called.
			return extendFunc.apply(activeXPair.crossCons(inheritancePair.crossCons(typeMapsPair.crossCons(defaultPropertiesPairFunc.apply(defaultPropertiesArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Returns a Frame binding XSymbol to the only element when exp has exactly one element,
		/// and theEmptyStream otherwise. The result depends only on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from PairFrame.nil, so a successful result holds just the one binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is not nil and its cdr is nil. For example, (a) passes both tests
			// and binds; () fails the first test; (a b) fails because its cdr is (b).
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// Binds exp.car, the single element itself, not the one-element list that holds
				// it.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// apply treats this shared instance as a failure marker and throws.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
