/*
 * Rewrites a matched expression according to its head. A two-argument Dot-marker form becomes a
 * new Dot chain built from its first argument and fixed grid paths. An AndAssign-marker form,
 * holding a two-argument Dot-marker form and one more value, becomes a Nop call, and any other
 * head yields the empty compound. EvaluateRule tries MatchQuery before MatchFacts; each matcher
 * returns either a frame of marker bindings or the empty stream, and that frame is adjoined to the
 * environment before operators are looked up.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel;
using System;

namespace Zenletia.VBUpgrade.Maps
{

	[Serializable]
	public class SSDataWidgets_B_SSDBDropDown_Cols : ClosureAtom
	{


public SSDataWidgets_B_SSDBDropDown_Cols(Environment env) : base(env)
{
}



    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment matchEnv = null;
		// Binds the whole argument compound under ExpressionSymbol, which EvaluateRule reads back
		// from the returned environment.
		matchEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
		return EvaluateRule(matchEnv, globals);
	}


    public Flowable EvaluateRule(Environment env, Globals globals)
	{
		// Only the head of the bound expression is inspected by the matchers below.
		Sexp type = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
		Flowable cFramesPair = null;
		Frame cframe = PairFrame.nil;
		if((cFramesPair = MatchQuery(type, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// The first frame of the match is adjoined so that X can be looked up in the built
			// expression.
			env = env.adjoin((Frame)cFramesPair.getHead());
			// Builds Dot(ResultArrow(X), Dot(ValInArray(Dot(Id DisplayLayoutName, Id Bands),
			// ZeroValue), Id ColumnsCountPath)); for head (Dot a b) X is a. Each
			// GridMappingCompound is created on first use and stored back, so later calls reuse
			// it.
			return env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResultArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XMarkerSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ValInArraySymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound23 ?? (UltraGridSexpressionLibrary.GridMappingCompound23 = new Compound(UltraGridSexpressionLibrary.DisplayLayoutName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound22 ?? (UltraGridSexpressionLibrary.GridMappingCompound22 = new Compound(UltraGridSexpressionLibrary.Bands, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(UltraGridSexpressionLibrary.ZeroValue.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound21 ?? (UltraGridSexpressionLibrary.GridMappingCompound21 = new Compound(UltraGridSexpressionLibrary.ColumnsCountPath, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		else if((cFramesPair = MatchFacts(type, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)cFramesPair.getHead());
			// The result is Nop applied to an empty argument list.
			return env.lookupVariable(SymbolCatalog.NopSymbol).apply(Compound.nil, null, globals);
		}
		else
		{
			cFramesPair = PairFrame.nil;
			return Compound.nil;
		}
	}

    public Flowable MatchFacts(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignMarkerSymbol)) != null)
		{
			return ProcessGoals(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable ProcessGoals(Compound exp,
						   Frame cframe,
						   Environment env,
						   Globals globals)
	{
		if(exp != Compound.nil)
		{
			// flatmap passes the frame from MatchPattern to call with label 0, which also receives
			// the remaining arguments, the environment and the globals.
			return MatchPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, 
						   Globals globals)
	{
		// Exactly one element must remain after the Dot pattern: (c) binds Z to c, while () or (c
		// d) gives the empty stream.
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ZMarkerSymbol,(Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Only a Dot-marker form is accepted as the first goal; anything else ends the facts match
		// here.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarkerSymbol)) != null)
		{
			return BindFirstPair(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, 
						   Globals globals)
	{
		// Requires exactly two arguments: for (a b), X is bound to a and Y to b. Any other count
		// yields the empty stream.
		if(exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XMarkerSymbol,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.YMarkerSymbol,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable MatchQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarkerSymbol)) != null)
		{
			return BindQueryPair(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

    public Flowable BindQueryPair(Compound exp,
						   Frame cframe,
						   Environment env,
						   Globals globals)
	{
		// Same two-argument rule as BindFirstPair. An empty stream here makes EvaluateRule fall
		// through to MatchFacts.
		if(exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XMarkerSymbol,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.YMarkerSymbol,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}

        #region Closure Methods

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                // Label 0 is the continuation created in ProcessGoals; state holds the remaining
                // arguments, the environment and the globals in that order.
                case 0:
                    ret = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Any label other than 0 returns null.
            return ret;
        }

        #endregion Closure Methods

	}
	
}
