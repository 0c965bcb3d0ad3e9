/*
 * Builds a call expression from a DotRef form, picking one of two results from the value bound to
 * IsDesignMode. apply binds the arguments to Expression, and ApplyColumnsBinding reads that
 * expression back. MatchColumnSpec requires a DotRef functor, and BindColumnPair binds its two
 * operands to XSymbol and YSymbol. A failed match returns Compound.nil. On a match the frame is
 * adjoined and the flatmap over IsDesignMode re-enters ifmethod through label 33 or 34.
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
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_Cols : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBCombo_Cols(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat matches args against the Expression pattern and gives a new environment
		/// derived from the captured env; ApplyColumnsBinding reads only from that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, env);
			return ApplyColumnsBinding(newEnv, globals);
		}
		
		public Flowable ApplyColumnsBinding(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Flowable newFrames = null;
			Frame cframe = PairFrame.nil;
			// Both match steps signal failure with the shared KStream.theEmptyStream object, so
			// this is a reference comparison.
			if (((newFrames = MatchColumnSpec(exp, cframe, env, globals)) != KStream.theEmptyStream))
			{
				// On success the value returned is the frame itself; its head is cast back to
				// Frame so that the XSymbol and YSymbol bindings are in scope for the lookups in
				// ifmethod.
				env = env.adjoin((Frame) (object) newFrames.getHead());
				// ifinternalfunction carries labels 34 and 33 plus this adjoined environment, so
				// whichever label is dispatched runs ifmethod with X bound.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsDesignMode).flatmap(new ifinternalfunction(34, 33, this,env,globals));
			}
			else
			{
				newFrames = PairFrame.nil;
				return Compound.nil;
			};
		}
		
		public Flowable MatchColumnSpec(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp does not have DotRef as its functor;
			// otherwise its cdr, the operand list, goes on to binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindColumnPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		public Flowable BindColumnPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: for (DotRef a b), X is bound to a and Y to b,
			// while (DotRef a) or (DotRef a b c) yields the empty stream.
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
		
		/// <summary>
		/// Only labels 33 and 34 are handled; any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label)
			{
				
				case 33:
					Flowable u1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
					Flowable u2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable u3 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
					Flowable u4 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValInArray);
					Flowable u5 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol);
					Flowable u6 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
					// The cached single-element list is created on first use and stored in
					// CompoundCache; later calls reuse it, including the Columns class, which
					// shares m614 and z1655.
					Compound u7 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m614 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1613, Compound.nil));
					Flowable u8 = u6.apply(u7, null, globals);
					Flowable u9 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
					Compound u10 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1655 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m654, Compound.nil));
					Flowable u11 = u9.apply(u10, null, globals);
					Flowable u12 = u4.apply(u5.apply(u8.crossCons(u11.crossCons(Compound.nil)), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1461.crossCons(Compound.nil)), null, globals);
					Flowable u13 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol);
					Compound u14 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1657!=null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1657:priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1657 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m656, Compound.nil));
					Flowable u15 = u13.apply(u14, null, globals);
					// Writing Id k for IdSymbol applied to the cached list holding k, the result
					// is Dot(ArrowRes(X), Dot(ValInArray(Dot(Id z1613, Id m654), z1461), Id
					// m656)).
					result = u1.apply(u2.crossCons(u3.apply(u12.crossCons(u15.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					break;
				
				// This branch ignores the matched operands and calls the Nop function with an
				// empty argument list.
				case 34:
					result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NopSymbol).apply(Compound.nil, null, globals);
					break;
			};
			return result;
		}
	}
}
