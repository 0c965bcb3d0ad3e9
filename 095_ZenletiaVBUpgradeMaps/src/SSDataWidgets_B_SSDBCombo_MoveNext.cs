/*
 * Rewrites the expression held in the Expression variable when it matches one pattern: a CallRef
 * compound whose first argument is a DotRef with exactly two operands, whose second argument is a
 * ParamListRef with no entries, and whose other arguments are gathered into one segment. Matching
 * runs in stages through Flowable streams. Each Match method returns the extended frame or the
 * empty stream, and flatmap passes each frame to call, which resumes the next stage by label with
 * the rest of the argument list. On a match, the first frame's bindings are adjoined and a funcall
 * expression is built from them; otherwise nil is returned.
 */
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	[System.Serializable]
	public class SSDataWidgets_B_SSDBCombo_MoveNext : ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_MoveNext( Environment env ) : base( env )
		{
		}
		
		/// <summary>
		/// Binds the incoming arguments to the Expression pattern with MUtils.mmpat in the
		/// closure's captured environment, then runs the rewrite on the resulting environment.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			Environment env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, this.env);
			return apply (env, globals);
		}
		
		public Flowable apply ( Environment env, Globals globals )
		{
			// Only the head of the Expression binding is matched.
			Sexp LoopVar1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Flowable RetVal1 = null;
			Frame frames1 = PairFrame.nil;
			// Matching starts from an empty frame. Any non-empty stream counts as a match, and
			// only its first frame is adjoined.
			if (((RetVal1 = MatchCall(LoopVar1, frames1, env, globals))) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)RetVal1.getHead());
				Flowable funcall1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FuncallSymbol);
				Flowable dot1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				// arrow1 is what ArrowRes returns when applied to a one-element list holding the
				// operand bound to X.
				Flowable arrow1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable id1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// The cached argument list is built on first use and stored in the cache field, so
				// later rewrites reuse the same compound.
				Compound idArgs1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m778 = new Compound( priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1777, Compound.nil ));
				Flowable dotCall1 = dot1.apply(arrow1.crossCons(id1.apply(idArgs1, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable id2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Compound idArgs2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11117 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11117 = new Compound( priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m1116, Compound.nil ));
				// The result has the shape funcall(dotCall1, second id result), where dotCall1
				// applies dot to the arrow result and the first id result.
				return funcall1.apply(dotCall1.crossCons(id2.apply(idArgs2, null, globals).crossCons(Compound.nil)), null, globals);
			} 
			else 
			{
				return Compound.nil;
			}
		}
		
		public Flowable MatchCall ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.CallRef)) != null))
			{
				// The functor has already been checked, so only the argument list after it is
				// matched.
				return MatchCallArguments( ((Compound)exp).cdr, cframe, env, globals );
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil))
			{
				// Each frame from matching the first argument as a dot expression goes to call
				// with label 1, together with the remaining arguments, the environment and
				// globals.
				return MatchDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( this, 1, new object[]{ exp.cdr, env, globals } ));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallRest ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// An empty tail fails here, so a call with only the dot argument does not match.
			if ((exp != Compound.nil))
			{
				// Each frame from the parameter-list check goes to call with label 0, which binds
				// the arguments still left.
				return MatchParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( this, 0, new object[]{ exp.cdr, env, globals } ));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRemainingArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Every argument after the parameter list is bound to FSymbol as a single segment,
			// including the case where none remain.
			return cframe.addBinding(new Binding( priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.FSymbol, (Flowable) new SegmentAtom( exp, Compound.nil ) ));
		}
		
		public Flowable MatchParamList ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ParamListRef)) != null))
			{
				return MatchEmptyList( ((Compound)exp).cdr, cframe, env, globals );
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEmptyList ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// The match succeeds only when the parameter list has no entries. In that case the
			// frame passes through unchanged.
			if ((exp == Compound.nil))
			{
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDot ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null))
			{
				return MatchDotOperands( ((Compound)exp).cdr, cframe, env, globals );
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDotOperands ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Example: operands (a b) bind X to a and Y to b. One operand or three operands yield
			// the empty stream.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding( priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, (Flowable) exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, (Flowable) exp.car ));
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public override Flowable call ( int label, object[] state, Sexp arg )
		{
			Flowable RetVal1 = null;
			// The labels are the continuation numbers given to GenericInternalFunction. The state
			// array holds the remaining arguments, the environment and globals in that order, and
			// arg is the frame from the previous stage. Any other label leaves the result null.
			switch (label)
			{
				case 1:
					RetVal1 = MatchCallRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					RetVal1 = BindRemainingArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return RetVal1;
		}
	}
}
