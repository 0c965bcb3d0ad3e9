/*
 * Matches an expression against five alternatives and registers itself in the environment under
 * SymbolCatalog.CiNumericType. Each alternative is a compound whose functor is one of
 * SymbolCatalog.AmpSingle, AmpCurrency, AmpLong, AmpInteger or AmpByte, with no operands. smatch
 * starts from the empty PairFrame.nil, and EvaluateAlternatives tries AmpSingle directly. The
 * remaining alternatives are chained through GenericPromise objects whose labels 3, 2, 1 and 0 are
 * dispatched by call, each result interleaved with the next. A successful alternative yields the
 * unchanged input frame, and a failed one yields KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	[global::System.Serializable]
	public class AlternativeRule : Property
	{
		/// <summary>
		/// Order of attempts: AmpSingle first, interleaved with label 3, which tries AmpCurrency
		/// and chains label 2 (AmpLong), then 1 (AmpInteger), then 0 (AmpByte). For exp = (AmpLong)
		/// only the third step yields the frame, and every other step yields the empty stream.
		/// </summary>
		public Flowable EvaluateAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The state array holds exp, this frame, env and globals in that order, and call casts
			// state[0..3] back to those types, so the two must stay in step.
			Frame savedFrame = cframe;
			Flowable nnCGf0 = null;
			nnCGf0 = this.MatchPatternFive(exp, cframe, env, globals);
			return nnCGf0.interleave(new GenericPromise(this, 3, new object[]{exp, savedFrame, env, globals}));
		}
		
		/// <summary>
		/// The four Try methods only forward to MatchPatternOne to Four, which call uses for labels
		/// 0 to 3. MatchPatternFive is called directly by EvaluateAlternatives.
		/// </summary>
		public Flowable TryFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPatternOne(exp, cframe, env, globals);
		}
		
		public Flowable TrySecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPatternTwo(exp, cframe, env, globals);
		}
		
		public Flowable TryThirdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPatternThree(exp, cframe, env, globals);
		}
		
		public Flowable TryFourthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPatternFour(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression returns non-null for SymbolCatalog.AmpByte.
		/// That result is cast to Compound, and its cdr, the operand list, is passed on. The other
		/// MatchPattern methods differ only in the symbol.
		/// </summary>
		public Flowable MatchPatternOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpByte)) != null)
				return this.ExpectEmptyArgsOne(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An operand list of exactly Compound.nil succeeds, so (AmpByte) matches while (AmpByte x)
		/// yields the empty stream. On success the frame itself is the result stream, with no
		/// bindings added.
		/// </summary>
		public Flowable ExpectEmptyArgsOne(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
				return this.ExpectEmptyArgsTwo(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpectEmptyArgsTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLong)) != null)
				return this.ExpectEmptyArgsThree(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpectEmptyArgsThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCurrency)) != null)
				return this.ExpectEmptyArgsFour(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpectEmptyArgsFour(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSingle)) != null)
				return this.ExpectEmptyArgsFive(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpectEmptyArgsFive(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each case unpacks state as exp, frame, env and globals and passes the same values on to
		/// the next label, so every alternative sees the original expression and frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 3: 
					return this.TryFourthAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));

				
				case 2: 
					return this.TryThirdAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));

				
				case 1: 
					return this.TrySecondAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));

				
				case 0: 
					// Label 0 is the last alternative and builds no further promise, which ends
					// the chain.
					return this.TryFirstAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

				
			}
			return null;
		}
		/// <summary>
		/// Constructing the rule registers it: env and globals are stored, type is set, and
		/// SymbolCatalog.CiNumericType is defined in e as this object.
		/// </summary>
		public AlternativeRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.CiNumericType;
			this.env.defineVariable(SymbolCatalog.CiNumericType, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable nnCGf0 = null;
			Frame init_frame = PairFrame.nil;
			nnCGf0 = this.EvaluateAlternatives(exp, init_frame, env, globals);
			return nnCGf0;
		}
	}
}
