/*
 * Builds a single call expression from a DotRef form whose first operand is bound to XSymbol.
 * apply binds the arguments to Expression, and ResolveColumnsBinding extracts that expression.
 * MatchColumnSpecs requires a DotRef functor, and BindColumnPairs requires exactly two operands,
 * binding them to XSymbol and YSymbol. A failed match returns Compound.nil. There is no
 * IsDesignMode branch, so every match leads to the same construction.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_Columns : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBCombo_Columns(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, env);
			return ResolveColumnsBinding(newEnv, globals);
		}
		
		public Flowable ResolveColumnsBinding(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Flowable newFrames = null;
			Frame cframe = PairFrame.nil;
			// The test is a reference comparison with the shared empty-stream object, which both
			// MatchColumnSpecs and BindColumnPairs return on failure.
			if (((newFrames = MatchColumnSpecs(exp, cframe, env, globals)) != KStream.theEmptyStream))
			{
				// The matched frame must be adjoined before the lookups below, so that XSymbol
				// resolves to the first operand in the ArrowRes call.
				env = env.adjoin((Frame) (object) newFrames.getHead());
				Flowable u1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				Flowable u2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValInArray);
				Flowable u3 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				Flowable u4 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
				Flowable u5 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable u6 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				// The list is created lazily: the first call builds it and stores it in
				// CompoundCache. Later calls reuse it, including those from the Cols class, which
				// shares m614 and z1655.
				Compound u7 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1613, Compound.nil));
				Flowable u8 = u6.apply(u7, null, globals);
				// Writing Id k for IdSymbol applied to the cached list holding k, u9 is
				// Dot(ArrowRes(X), Id z1613).
				Flowable u9 = u4.apply(u5.crossCons(u8.crossCons(Compound.nil)), null, globals);
				Flowable u10 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Compound u11 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m654, Compound.nil));
				Flowable u12 = u10.apply(u11, null, globals);
				// u13 is ValInArray(Dot(u9, Id m654), z1461), with z1461 passed as the second
				// argument.
				Flowable u13 = u2.apply(u3.apply(u9.crossCons(u12.crossCons(Compound.nil)), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1461.crossCons(Compound.nil)), null, globals);
				Flowable u14 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
				Compound u15 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1667!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1667:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1667 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m666, Compound.nil));
				Flowable u16 = u14.apply(u15, null, globals);
				// The final form is Dot(ValInArray(Dot(Dot(ArrowRes(X), Id z1613), Id m654),
				// z1461), Id m666). The Cols variant nests differently, putting ArrowRes(X) as the
				// outer Dot's first operand.
				return u1.apply(u13.crossCons(u16.crossCons(Compound.nil)), null, globals);
			}
			else
			{
				newFrames = PairFrame.nil;
				return Compound.nil;
			};
		}
		
		public Flowable MatchColumnSpecs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp is not a DotRef form, and the empty
			// stream is returned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindColumnPairs(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		public Flowable BindColumnPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (DotRef a b), X is bound to a and Y to b; any operand count other than two fails
			// with the empty stream.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
