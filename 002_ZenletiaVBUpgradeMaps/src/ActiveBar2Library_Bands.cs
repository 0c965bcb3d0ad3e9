/*
 * Builds one mapping entry for a bands collection when this closure is called. apply accepts
 * exactly one argument, and parameterListFromArguments binds it under TypeSymbol in a new frame.
 * apply adjoins that frame to the closure's captured environment and looks up the extend, pair,
 * type-marker and constructor functions there. It calls the pair function three times, each time
 * with a name atom followed by a value, and passes the three results as one list to the extend
 * function, whose result it returns. Argument lists that never change are built once and kept in
 * static cache fields.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    
    public class ActiveBar2Library_Bands : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is the captured env that apply later extends with the
		/// argument frame.
		/// </summary>
		public ActiveBar2Library_Bands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
		{
		}
		/// <summary>
		/// Worked example: for args (T), the frame binds TypeSymbol to T, and the call returns
		/// extend applied to (pair(ActiveXToIntrinsicName, BarsTypeName), pair(InheritanceName,
		/// marker), pair(TypeMapsName, constructed)).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Holds null until the argument frame is adjoined below; every lookup after that goes
			// through this extended environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpMappedClosureEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpMappedClosureParameterList = parameterListFromArguments(args, tmpMappedClosureEnv, globals);
			// This is a reference comparison with the shared empty-stream instance. It matches
			// zero arguments () and two or more (A B), so such a call throws instead of running on
			// without a TypeSymbol binding.
			if ((object) tmpMappedClosureParameterList == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			// The head of the returned parameter list is cast to Frame and adjoined to the
			// inherited env field; the env field itself is not assigned here.
			tmpMappedClosureEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpMappedClosureParameterList.getHead());

			// This function receives the three results built below and produces the method's
			// return value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendMapping = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.ExtendSymbol);
			// EPairSymbol is looked up here and again for inheritancePair and typeMapsPair; each
			// result is applied to a two-item list that starts with a name atom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicPair = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.EPairSymbol);
			// The ?? check builds the list (ActiveXToIntrinsicName BarsTypeName), ended by
			// Compound.nil, on the first call and stores it in the static cache, so later calls
			// and other instances reuse that same list.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intrinsicArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound12
				?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.ActiveXToIntrinsicName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.BarsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// Every nested apply call passes null as exp; only the argument list and globals carry
			// data.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXToIntrinsic = intrinsicPair.apply(intrinsicArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePair = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.EPairSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMarker = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.TypeMarkerSymbol);
			// Cached one-item list (VbControlExtenderIntrinsicName) for the type-marker function;
			// its result becomes the second item of the inheritance arguments.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound11
				?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.VbControlExtenderIntrinsicName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// crossCons builds the list front to back, so the pair function receives
			// (InheritanceName marker). The type-marker call runs first, while the argument list
			// is being built.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritance = inheritancePair.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.InheritanceName).crossCons(typeMarker.apply(extenderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsPair = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.EPairSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = tmpMappedClosureEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.ConstructorSymbol);
			// Cached one-item list (BarsTypeName) for the constructor function; it is filled
			// lazily like the other cached lists.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound barsArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound10
				?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.CachedCompound10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.BarsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// The arguments are built like the inheritance ones: (TypeMapsName constructed), with
			// the constructor's result as the second item.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMaps = typeMapsPair.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.ActiveBarConstantCache.TypeMapsName).crossCons(constructor.apply(barsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

			// The list order follows the crossCons nesting, (activeXToIntrinsic inheritance
			// typeMaps). All three values are computed in the statements above before extend is
			// called.
			return extendMapping.apply(activeXToIntrinsic.crossCons(inheritance.crossCons(typeMaps.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Accepts only a one-item list. For (X) it returns a frame with the single binding
		/// TypeSymbol to X; nil, or a list of two or more items, returns KStream.theEmptyStream,
		/// which apply treats as an argument-count error.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterListFromArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both tests compare references with the shared nil: exp != nil rules out an empty
			// list, and cdr == nil rules out a second item.
			if (exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The result of addBinding is reassigned, so the frame that starts from
				// PairFrame.nil ends with exactly one binding. The value is exp.car as given, with
				// no evaluation step here.
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel.SymbolConstants.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
