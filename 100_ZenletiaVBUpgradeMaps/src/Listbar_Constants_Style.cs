/*
 * Implements a one-argument closure that builds a style mapping from three lookups and hands them
 * to a combining function. After the single-argument check and x binding done by BuildArgsFrame,
 * apply calls the function bound to ParserSymbols.EpairSymbol three times: on two names from
 * CachedValues, on InheritanceName together with a TypeSymbol function result, and on TypeMapsName
 * together with a ConstructorSymbol function result. These three results, in that order, become
 * the arguments for the function bound to ParserSymbols.ExtendSymbol, whose result is returned.
 * Constant argument lists are built on first use and kept in static CachedValues fields.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	[Serializable]
    public class Listbar_Constants_Style : ClosureAtom
	{
        public Listbar_Constants_Style(Environment env): base(env)
        {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable eval = BuildArgsFrame(args, env, globals);
			// With zero arguments, or with more than one, BuildArgsFrame returns the empty stream
			// and the call fails here.
			if(eval == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				env = this.env.adjoin(eval.getHead() as Frame);
			}
			// Looked up first but applied last, to the three epair results.
			Flowable f_T_TMap_SS_Style_Style = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.ExtendSymbol);
			Flowable f_TYPEMAPS = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.EpairSymbol);
			Compound soup_2;
			// The first call stores the two-element list (ActiveXToIntrinsicName ListBarStyleName)
			// in ItemArgs, and later calls reuse it.
			if(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ItemArgs != null)
				soup_2 = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ItemArgs;
			else
			{
				soup_2 = new Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ActiveXToIntrinsicName as Sexp, new Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ListBarStyleName as Sexp, Compound.nil as Compound));
				global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ItemArgs = soup_2;
			}
			// The first of the three values that are combined at the end.
			Flowable soup_147 = f_TYPEMAPS.apply(soup_2, null, globals);
			// The same EpairSymbol lookup again; each of the three call sites fetches its own
			// reference.
			Flowable f_Path_ = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.EpairSymbol);
			StringAtom INHERITANCE = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.InheritanceName;
			Flowable f_VbControlExtender_Intrinsic = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.TypeSymbol);
			Compound soup_3;
			// GroupArgs caches the list (ControlExtenderIntrinsicName) that is passed to the
			// TypeSymbol function.
			if(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.GroupArgs != null)
				soup_3 = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.GroupArgs;
			else
			{
				soup_3 = new Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ControlExtenderIntrinsicName as Sexp, Compound.nil as Compound);
				global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.GroupArgs = soup_3;
			}
			// Evaluation runs inside out, so the TypeSymbol function is called first. Its result
			// then goes second in the epair arguments, after InheritanceName.
			Flowable soup_148 = f_Path_.apply(((Sexp) INHERITANCE).crossCons(f_VbControlExtender_Intrinsic.apply(soup_3, null, globals).crossCons(Compound.nil as Flowable)), null, globals);
			Flowable f_Path__1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.EpairSymbol);
			StringAtom TYPEMAPS = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.TypeMapsName;
			Flowable f_Infragistics_Win_UltraWinListBar_Style_Style = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.ConstructorSymbol);
			Compound soup_4;
			// ImageListArgs caches (ListBarStyleName), the same name that also sits second in
			// ItemArgs.
			if(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ImageListArgs != null)
				soup_4 = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ImageListArgs;
			else
			{
				soup_4 = new Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ListBarStyleName as Sexp, Compound.nil as Compound);
				global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.ImageListArgs = soup_4;
			}
			// Builds the third value inline as epair over TypeMapsName and the ConstructorSymbol
			// function's result, then calls the ExtendSymbol function with (soup_147 soup_148
			// third value).
			return f_T_TMap_SS_Style_Style.apply(soup_147.crossCons(soup_148.crossCons(f_Path__1.apply(((Sexp) TYPEMAPS).crossCons(f_Infragistics_Win_UltraWinListBar_Style_Style.apply(soup_4, null, globals).crossCons(Compound.nil as Flowable)), null, globals).crossCons(Compound.nil as Flowable))), null, globals);
		}
		/// <summary>
		/// Performs the check that apply depends on: exactly one argument, which is bound to
		/// ParserSymbols.XSymbol; any other count gives the empty stream. For (s), the frame binds
		/// x to s.
		/// </summary>
		public Flowable BuildArgsFrame(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.XSymbol, exp.car));
				return localFrame;
			}
			return KStream.theEmptyStream;
		}
	}
}
