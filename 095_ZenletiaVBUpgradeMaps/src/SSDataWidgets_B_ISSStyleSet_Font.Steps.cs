/*
 * Matches parsed s-expressions against fixed nested shapes, binds parts of them to named
 * variables, and derives further values from those bindings. Each matcher takes an expression and
 * a frame. It returns either that frame, possibly extended, as a one-result stream, or the empty
 * stream when the shape does not fit, so callers chain matchers with flatmap. The `EvaluateFrom*`
 * methods match the first argument with a deeper matcher. They then pass the remaining arguments
 * to a numbered internal continuation, which runs once for each frame that match yields.
 * `DefineFontBindings` reads This, Component and Index from the environment and defines three
 * derived variables in a fixed order before handing on IsDesignMode.
 */
using System;

namespace Zenletia.VBUpgrade.Maps{
public partial class SSDataWidgets_B_ISSStyleSet_Font
:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	/// <summary>
	/// Succeeds only for a one-element list whose element is equalp to the cached form m4202, and
	/// returns the frame unchanged. nil, a longer list or a different element yields the empty
	/// stream. Either way no binding is added, so this checks shape only.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoneSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The nil test comes first and `&&` short-circuits, so cdr and car are never read from
		// nil.
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4202)))
		{
			return cframe;
		}
		else
		{
			// The empty stream stands for "no match": a flatmap over it runs no continuation, so
			// the whole enclosing pattern fails.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts only an expression whose functor is AmpDot and matches its arguments with
	/// `BindTwoArguments`. `wfeFunctorCheckExpression` gives null for any other shape, which ends
	/// the match with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
		{
			// The cast holds because the check returned a non-null compound. Taking cdr drops the
			// functor, so only the argument list reaches `BindTwoArguments`.
			return this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Requires exactly two arguments. For (a b) it binds This to a and Component to b and returns
	/// the extended frame. (a), (a b c) or nil give the empty stream and add no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			// The result of `addBinding` is assigned back to cframe, so the Component binding is
			// added on top of the This binding and the returned frame carries both.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			// Step to the second element so Component receives b rather than a.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Defines three variables in env from values already visible there. ComponentRef is AmpDot
	/// applied to the list (This Component), and FinalComponentName is AstToString of ToRes of
	/// Component. ValueAppearanceGet is StringAppend of FinalComponentName, the cached form z14233
	/// and NumberToString of Index plus the cached form m502. Each `forceAllSolutions` drives its
	/// definition to completion before the next statement. This order matters because
	/// ValueAppearanceGet looks up FinalComponentName, which must already be defined.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFontBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ComponentRef, env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.FinalComponentName, env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AstToString).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ValueAppearanceGet, env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.StringAppend).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.FinalComponentName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z14233).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.NumberToString).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Plus).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m502).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
		// The value of IsDesignMode is passed through flatmap to an `ifinternalfunction` built
		// with this object, env and globals. The stream it yields is the method's result, so the
		// work after these definitions depends on that value.
		return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(138, 137, this, env, globals));
	}

	/// <summary>
	/// Matches exp with `ResolveFunctorHead`. For each frame produced, it runs internal
	/// continuation 4 with exp, env and globals. An exp that does not fit the pattern gives the
	/// empty stream, and the continuation never runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStep4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ReturnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		
		_ReturnValue = this.ResolveFunctorHead(exp, cframe, env, globals);

		// exp here is still the full expression: `ResolveFunctorHead` reassigns only its own
		// parameter copy. Continuation 4 therefore receives the whole form, not its arguments.
		return _ReturnValue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp, env, globals}));
	}

	/// <summary>
	/// Binds Expression to the whole exp without checking its shape. This matcher cannot fail and
	/// always returns the extended frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFontBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return cframe;
	}

	/// <summary>
	/// Uses the same AmpDot check as `FilterFunctorArguments` but hands the arguments to
	/// `EvaluateFromStep3`. That starts the longest nested chain: AmpDot, then an AmpCall first
	/// argument, then AmpDot, then AmpDot again.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
		{
			return this.EvaluateFromStep3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// For a non-empty argument list (x . rest), x must match `ResolveFunctorStep3`. rest, with env
	/// and globals, goes to continuation 3, which is applied to every frame that match yields. An
	/// empty list yields the empty stream, so at least one argument is required.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStep3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// rest is captured when the continuation is built, so the continuation sees the
			// arguments after the first whatever the first match binds.
			return this.ResolveFunctorStep3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Requires exactly one argument and binds Font to it. (f) binds Font to f, while nil or (f g)
	/// yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// As elsewhere, the extended frame returned by `addBinding` is the success result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Font, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Requires AmpCall as the functor of the first argument taken by `EvaluateFromStep3`, then
	/// continues with that call's own arguments in `EvaluateFromStep2`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorStep3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpCall)) != null)
		{
			return this.EvaluateFromStep2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same scheme as `EvaluateFromStep3`, one level down. The first call argument must match
	/// `ResolveFunctorStep1`, and the remaining call arguments go to continuation 2. A call with no
	/// arguments fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStep2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ResolveFunctorStep1(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts a one-element list and matches that element as an AmpParamList form. The length
	/// check runs before the element is examined, so (p q) fails even if p would match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleStep4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ResolveFunctorStep2(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Strips AmpParamList and requires its arguments to satisfy `AddStep2Binding`, which accepts
	/// exactly one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorStep2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpParamList)) != null)
		{
			return this.AddStep2Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds Index to the sole element; for example, (3) binds Index to 3. Index is the variable
	/// `DefineFontBindings` adds the cached form m502 to when it builds ValueAppearanceGet. nil or
	/// two elements give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddStep2Binding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Third AmpDot level: the first argument of the call must itself be an AmpDot form, and its
	/// arguments go to `EvaluateFromStep1`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorStep1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
		{
			return this.EvaluateFromStep1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first argument must match `ResolveFunctorStep0Alt`, an AmpDot form, and the rest go to
	/// continuation 1. nil fails, as in the other `EvaluateFrom` methods.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStep1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ResolveFunctorStep0Alt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts exactly one element. That element must be an AmpId form whose only argument is the
	/// cached form m1858.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleStep1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ResolveFunctorStep0(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Strips AmpId and passes the arguments to `MatchEndSymbol`, which accepts only the single
	/// cached form m1858.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorStep0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
		{
			return this.MatchEndSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Works like `MatchLoneSymbol` but compares against m1858. It returns the frame unchanged on
	/// success, so it checks shape without binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m1858)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Fourth AmpDot level, reached through `EvaluateFromStep1`. Its arguments go to
	/// `EvaluateFromStep0`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorStep0Alt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
		{
			return this.EvaluateFromStep0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first argument is matched by `ProcessCheckedExpression`, and the rest go to continuation
	/// 0. An empty argument list yields the empty stream before either runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStep0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ProcessCheckedExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts a one-element list whose element must be an AmpId form checked by
	/// `ResolveFunctorEnd`. nil or a longer list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleStep0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ResolveFunctorEnd(exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Works like `ResolveFunctorStep0`, but the AmpId arguments go to `MatchSingleKeyword` instead
	/// of `MatchEndSymbol`. Any other functor gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
		{
			return this.MatchSingleKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
}
