/*
 * Implements a closure that takes exactly one argument, binds it in a new frame over the closure's
 * environment, and uses that scope to build three maps that it passes to a final function. Each
 * map comes from the function found under VariableKeys.m1052. The first gets a fixed argument
 * list; the other two each get a key atom followed by the output of a source function. The fixed
 * argument lists are built on first use and kept in static fields of xxxxx, so every later call
 * reuses the same Compound objects.
 */
namespace Zenletia.VBUpgrade.Maps {
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;

	/// <summary>
	/// The constructor hands env to the base ClosureAtom, and apply extends that env with a fresh
	/// frame on every call.
	/// </summary>
	[System.Serializable] ///<summary>SSDataWidgets_B_Constants_CaptionAlignment</summary>
	public class SSDataWidgets_B_Constants_CaptionAlignment : ClosureAtom {
		public SSDataWidgets_B_Constants_CaptionAlignment(Environment env) : base(env) {}
		/// <summary>
		/// args must be a one-element list. Any other shape makes BuildBindingFrame return the
		/// empty stream, and the call throws before any lookup runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment scope = null;
			Flowable frameStream = BuildBindingFrame(args, scope, globals);
			if (frameStream == KStream.theEmptyStream) { throw new System.Exception("Map out the language"); }
			// The lookups below run against the closure's env with the argument binding added.
			scope = env.adjoin((Frame)frameStream.getHead());
			// This function is looked up first but applied last, to the three maps.
			Flowable resultFunction = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.z11051);
			Flowable mapFunction = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.m1052);
			Compound activeXArgs;
			// On the first call this builds the list z141, z11053 and stores it in the static
			// xxxxx.m1054. Later calls, from any instance, reuse that same Compound.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1054 != null) { activeXArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1054; }            else {
				Compound cActiveXArgs = new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.z141, new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.z11053, (Compound)Compound.nil));
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1054 = cActiveXArgs;
				activeXArgs = cActiveXArgs;
			}
			Flowable activeXMap = mapFunction.apply(activeXArgs, (Flowable)null, globals);
			// This uses the same key m1052 as mapFunction, looked up again in the same scope.
			Flowable inheritanceMapFunction = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.m1052);
			StringAtom inheritanceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m44;
			Flowable inheritanceSource = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.z11055);
			Compound inheritanceArgs;
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1056 != null) { inheritanceArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1056; }            else {
				Compound cInheritanceArgs = new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m46, (Compound)Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1056 = cInheritanceArgs;
				inheritanceArgs = cInheritanceArgs;
			}
			// Calls inheritanceSource with its cached one-element list (m46). It then calls the
			// map function on a chain of m44, that result and Compound.nil.
			Flowable inheritanceMap = inheritanceMapFunction.apply(((Sexp)inheritanceKey).crossCons(inheritanceSource.apply(inheritanceArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable typeMapFunction = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.m1052);
			StringAtom typeMapsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m48;
			Flowable typeMapSource = scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.z11057);
			Compound typeMapArgs;
			// This list is cached like the others but holds only z11053, the same atom that ends
			// the first cached list.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1058 != null) { typeMapArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1058; }            else {
				Compound cTypeMapArgs = new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.z11053, (Compound)Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.xxxxx.m1058 = cTypeMapArgs;
				typeMapArgs = cTypeMapArgs;
			}
			// The type map is evaluated last. resultFunction then receives activeXMap,
			// inheritanceMap and the type map in that order, ended by Compound.nil, and its value
			// is returned as is.
			return resultFunction.apply(activeXMap.crossCons(inheritanceMap.crossCons(typeMapFunction.apply(((Sexp)typeMapsKey).crossCons(typeMapSource.apply(typeMapArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// For args (a), the frame binds m1024 to a. Both () and (a b) give KStream.theEmptyStream
		/// instead, which apply treats as an error.
		/// </summary>
		public Flowable BuildBindingFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = (Frame)PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel.VariableKeys.m1024, (Flowable)exp.car));
				return (Flowable)frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
