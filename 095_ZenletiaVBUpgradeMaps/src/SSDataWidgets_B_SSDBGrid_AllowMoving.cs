/*
 * Rewrites a two-part dotted expression, and a form headed by AndAssignModifier whose target is
 * such an expression, into new expressions that name AllowMovingName. apply binds the incoming
 * arguments, and RunSteps then tries the plain dotted form first and the AndAssignModifier form
 * second. Each matcher returns either a frame of bindings or the empty stream. RunSteps adjoins a
 * successful frame to the environment, so later lookups of X, Y and Z see the matched parts. For
 * the AndAssignModifier form, MatchAlternatives maps the right-hand value through three fixed
 * keywords, and RunWithDefinition then builds an AssignKeyword form from the target and that
 * value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser.sexpressions;using System.Collections;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps{
[Serializable()]
public class SSDataWidgets_B_SSDBGrid_AllowMoving : ClosureAtom{
public SSDataWidgets_B_SSDBGrid_AllowMoving(Environment env) : base(env)
{
}
/// <summary>
/// Entry point: matches args against the ExpressionSymbol pattern and passes the resulting
/// environment to RunSteps, which reads the bound expression back from it.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{Environment matchedEnv = null;

		matchedEnv = (Environment) MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);

		return RunSteps((Environment) matchedEnv, globals);
}



public Flowable RunSteps(Environment env, Globals globals)

 {

		// The matched expression is the head of the ExpressionSymbol binding.
		Sexp expression = ((Sexp) env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead());
		Flowable result = null;

		// Each matcher starts from an empty frame and adds bindings to it.
		Frame frame = PairFrame.nil;

		// The dotted form (DotModifier X Y) is tried first, so a bare member access never reaches
		// the AndAssignModifier branch.
		if (!(((Flowable) (result = ((Flowable) MatchRootForm(expression, frame, env, globals)))) == KStream.theEmptyStream))
		{
		// The first frame of the match result is adjoined so that XSymbol lookups below resolve to
		// the matched object.
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		// Builds DotKeyword applied to ToResult(X) and IdKeyword(AllowMovingName). The one-element
		// name list is created on first use and cached in UpgradeMappings.
		return ((Flowable) env.lookupVariable(SymbolCatalog.DotKeyword).apply(
						((Flowable) env.lookupVariable(SymbolCatalog.ToResult).apply(
							((Flowable) env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)), (Flowable) null, globals)).crossCons(

							((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply(
								((Compound) (((UpgradeMappings.AllowMovingNameList == null) ? (UpgradeMappings.AllowMovingNameList = new Compound(UpgradeMappings.AllowMovingName, Compound.nil)) : UpgradeMappings.AllowMovingNameList))), (Flowable) null, globals)).crossCons(Compound.nil)), (Flowable) null, globals));
		}
		else
		if (!(((Flowable) (result = ((Flowable) MatchArgumentsList(expression, frame, env, globals)))) == KStream.theEmptyStream))
		{
		// The frame here holds X, Y and Z from the (AndAssignModifier (DotModifier X Y) Z)
		// pattern.
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		return RunWithDefinition((Environment) env, globals);
		}

		result = PairFrame.nil;

		// If neither form matches, the result is the empty compound rather than an exception.
		return Compound.nil;

}

/// <summary>
/// Defines ValueSymbol as the mapped right-hand value and forces all of its solutions before the
/// assignment form reads it back.
/// </summary>
public Flowable RunWithDefinition(Environment env, Globals globals)

 {

		((Sexp) env.defineVariable(SymbolCatalog.ValueSymbol,

					MatchAlternatives(env, globals))).forceAllSolutions();

		// Result shape is AssignKeyword applied to (the same DotKeyword target built in RunSteps,
		// then Value).
		return ((Flowable) env.lookupVariable(SymbolCatalog.AssignKeyword).apply(

						((Flowable) env.lookupVariable(SymbolCatalog.DotKeyword).apply(
							((Flowable) env.lookupVariable(SymbolCatalog.ToResult).apply(
							((Flowable) env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)), (Flowable) null, globals)).crossCons(

							((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply(
								((Compound) (((UpgradeMappings.AllowMovingNameList == null) ? (UpgradeMappings.AllowMovingNameList = new Compound(UpgradeMappings.AllowMovingName, Compound.nil)) : UpgradeMappings.AllowMovingNameList))), (Flowable) null, globals)).crossCons(Compound.nil)), (Flowable) null, globals).
							crossCons(

							((Flowable) env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)))), (Flowable) null, globals));
}

/// <summary>
/// Chooses the replacement for Z by checking its value against the fixed keywords in order, and
/// takes the first one that matches.
/// </summary>
public Flowable MatchAlternatives(Environment env, Globals globals)

 {

		Sexp value = ((Sexp) env.lookupVariable(SymbolCatalog.ZSymbol).getHead());
		Flowable result = null;

		Frame frame = PairFrame.nil;

		// Order matters: KeywordThree maps to FirstValue, KeywordTwo to SecondValue, and
		// KeywordOne to ThirdValue. The lists are cached after first use.
		if (!(((Flowable) (result = ((Flowable) MatchKeywordThree(value, PairFrame.nil, env, globals)))) == KStream.theEmptyStream))
		{
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		return ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply((((UpgradeMappings.FirstValueList == null) ? (UpgradeMappings.FirstValueList = new Compound(UpgradeMappings.FirstValue, Compound.nil)) : UpgradeMappings.FirstValueList)), (Flowable) null, globals));
		}
		else
		if (!(((Flowable) (result = ((Flowable) MatchKeywordTwo(value, PairFrame.nil, env, globals)))) == KStream.theEmptyStream))
		{
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		return ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply((((UpgradeMappings.SecondValueList == null) ? (UpgradeMappings.SecondValueList = new Compound(UpgradeMappings.SecondValue, Compound.nil)) : UpgradeMappings.SecondValueList)), (Flowable) null, globals));
		}
		else
		if (!(((Flowable) (result = ((Flowable) MatchKeywordOne(value, PairFrame.nil, env, globals)))) == KStream.theEmptyStream))
		{
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		return ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply((((UpgradeMappings.ThirdValueList == null) ? (UpgradeMappings.ThirdValueList = new Compound(UpgradeMappings.ThirdValue, Compound.nil)) : UpgradeMappings.ThirdValueList)), (Flowable) null, globals));
		}
		else
		if (!(((Flowable) (result = ((Flowable) BindExpression(value, PairFrame.nil, env, globals)))) == KStream.theEmptyStream))
		{
		// When Z matches none of the keywords, it is bound under OtherSymbol and passed through
		// ToResult unchanged in form.
		env = (Environment) env.adjoin((Frame) (object) result.getHead());

		return ((Flowable) env.lookupVariable(SymbolCatalog.ToResult).apply(
						((Flowable) env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil)), (Flowable) null, globals));
		}

		throw new OutOfTheLanguageException((Flowable)

			UpgradeMappings.OutOfLanguageMessage);
}
/// <summary>
/// Binds the whole expression to OtherSymbol and returns that frame.
/// </summary>
public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
 {

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, (Flowable) expr));

		return ((Flowable) cframe);

}
/// <summary>
/// Succeeds with the frame unchanged only when expr is equalp to KeywordOne. Otherwise it returns
/// the empty stream to signal no match.
/// </summary>
public Flowable MatchKeywordOne(Sexp expr, Frame cframe, Environment env, Globals globals)
 {

		if (!expr.equalp(((Sexp)UpgradeMappings.KeywordOne))) { return KStream.theEmptyStream; }

		else

		return ((Flowable) cframe);

}

public Flowable MatchKeywordTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
 {

		if (!expr.equalp(((Sexp)UpgradeMappings.KeywordTwo))) { return KStream.theEmptyStream; }

		else

		return ((Flowable) cframe);

}
public Flowable MatchKeywordThree(Sexp expr, Frame cframe, Environment env, Globals globals)
 {

		if (!expr.equalp(((Sexp)UpgradeMappings.KeywordThree))) { return KStream.theEmptyStream; }

		else

		return ((Flowable) cframe);

}

/// <summary>
/// Requires AndAssignModifier as the functor, then matches its argument list element by element.
/// </summary>
public Flowable MatchArgumentsList(Sexp exp, Frame cframe, Environment env, Globals globals)
 {

		if (!((exp = (Sexp)

						 WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AndAssignModifier)) == null)) { return MatchEachElement((Compound) ((Compound) exp).cdr, (Frame) cframe, env, globals); }

		return ((Flowable) KStream.theEmptyStream);
}


/// <summary>
/// An empty argument list fails. Otherwise the first element must be a dotted pair, and each frame
/// it yields is passed through flatmap to label 0 of call, which matches the remaining elements.
/// </summary>
public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
 {
		if (!(exp == Compound.nil))
		return MatchElementWrapper(exp.car, cframe, env, globals).flatmap(
						
			new GenericInternalFunction(this, 0, new object[]{((Compound)(exp.cdr)), 
						((Environment)(env)), 
						((Globals)(globals))}
						)
		);
		else
		return ((Flowable) KStream.theEmptyStream);
}

public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
 {

		// Succeeds only when exactly one element remains. For example, (v) binds ZSymbol to v,
		// while () and (v w) both fail.
		if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) 
		{

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) ((Compound)exp).car));

		return ((Flowable) cframe);
		}
		else
		return ((Flowable) KStream.theEmptyStream);
}

/// <summary>
/// Requires DotModifier as the functor of the assignment target before binding its two parts.
/// </summary>
public Flowable MatchElementWrapper(Sexp exp, Frame cframe, Environment env, Globals globals)
 {

		if (!((exp = (Sexp)

						 WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) == null)) { return BindTwoElements((Compound) ((Compound) exp).cdr, (Frame) cframe, env, globals); }

		return ((Flowable) KStream.theEmptyStream);
}

public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
 {

		// Exactly two arguments are required: X binds to the first and Y to the second. Any other
		// count yields the empty stream.
		if (exp.Length() == 2) 
		{

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) ((Compound)exp).car));

		exp = (Compound) exp.cdr;

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) ((Compound)exp).car));

		exp = (Compound) exp.cdr;

		return ((Flowable) cframe);
		}

		else

		return ((Flowable) KStream.theEmptyStream);
}

/// <summary>
/// Same DotModifier check as MatchElementWrapper, but it is applied to the whole expression.
/// </summary>
public Flowable MatchRootForm(Sexp exp, Frame cframe, Environment env, Globals globals)
 {

		if (!((exp = (Sexp)

						 WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) == null)) { return BindPairElements((Compound) ((Compound) exp).cdr, (Frame) cframe, env, globals); }

		return ((Flowable) KStream.theEmptyStream);
}

public Flowable BindPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
 {

		// Same two-argument rule as BindTwoElements: in (DotModifier a b), X is a and Y is b.
		if (exp.Length() == 2) 
		{

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) ((Compound)exp).car));

		exp = (Compound) exp.cdr;

		cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) ((Compound)exp).car));

		exp = (Compound) exp.cdr;

		return ((Flowable) cframe);
		}

		else

		return ((Flowable) KStream.theEmptyStream);
}

/// <summary>
/// Callback dispatch for flatmap. Label 0 resumes MatchEachElement with its saved state, which
/// holds the rest of the list, then the environment, then globals.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
	Flowable retVal = null;
	switch (label)
	{
		case 0: {
			// arg is the frame produced for the first element, so Z is added on top of the X and Y
			// bindings already in it.
			retVal =  BindSingleElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		}
		break;
	}
	// Labels other than 0 return null.
	return retVal;
}
}}
