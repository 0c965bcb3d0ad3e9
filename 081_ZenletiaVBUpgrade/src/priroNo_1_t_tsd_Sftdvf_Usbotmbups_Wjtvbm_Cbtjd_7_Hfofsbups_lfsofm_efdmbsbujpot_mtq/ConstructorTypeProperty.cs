using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
	[System.Serializable]
	public class  ConstructorTypeProperty : Property{
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame postFrame = cframe;
				Flowable resultually = null;
				resultually = MatchConstructor(exp, cframe, env, globals);
				// The constructor form is tried first, and the fixed-string form is only evaluated
				// lazily through label 0 when the interleaved stream demands it.
				return resultually.interleave(new GenericPromise(this, 0, new object[] {
					exp,
					postFrame,
					env,
					globals
				}));
		}

		public Flowable MatchSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchFixString(exp, cframe, env, globals);
		}

		public Flowable MatchFixString(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.FixStringKey)) != null) {
				return MatchFixStringArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFixStringArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// The fixed-string form takes exactly one argument, and that argument is not checked
			// or bound.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null) {
				return MatchConstructorArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchConstructorArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// The constructor form also requires exactly one argument, for example (constructor
			// x); zero or two arguments fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable res = null;
			switch (label)
			{
				case 0:
				{
					{
						// postFrame is the untouched input frame, so the second alternative never
						// sees bindings from the first.
						res = MatchSecondAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					}
					break;
				}			}
			return res;
		}


		/// <summary>
    /// This constructor just creates the property/type constructor and registers
    /// it as a datum in the environment passed as a parameter.
    /// </summary>
    /// <param name="e">the environment to store bindings</param>
    /// <param name="g">the global data used in the evaluation</param>
		public ConstructorTypeProperty(Environment e, Globals g){
			this.env = e;
			this.globals = g;
			this.type = KeywordSymbols.RConstructorType;
			// Construction binds this property under RConstructorType in the given environment,
			// overwriting any earlier binding that is not a property.
			this.env.defineVariable(KeywordSymbols.RConstructorType, this);
		}



		/// <summary>
    /// Matches an input s-expression against this property.
    /// </summary>
    /// <param name="exp">the expression to match</param>
    /// <param name="env">the environment to store bindings</param>
    /// <param name="globals">the global data used in the evaluation</param>
    /// <returns>the stream of frames produced by the matching</returns>
    public override Flowable smatch(Sexp exp, Environment env, Globals globals){
			// This is the empty frame to fill in with the matching bindings.
			Frame cframe = PairFrame.nil;
      Flowable unconserveEthanol = MatchAlternatives(exp, cframe, env, globals);
      return unconserveEthanol;
		}
	}
}
