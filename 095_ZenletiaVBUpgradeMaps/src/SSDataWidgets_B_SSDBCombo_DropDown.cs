/*
 * Rewrites the expression bound to SymbolAtoms.Kind into a list for the BeforeDropDown event. The
 * flow is the same as for close-up: apply binds the arguments, and ProcessBeforeDropDown tries the
 * ApplyEventDecl matcher and then the ApplyEventCall matcher, using KStream.theEmptyStream as the
 * failure signal. The declaration form yields a five-element list that names
 * System.ComponentModel.CancelEventArgs instead of a plain event handler, and the call form yields
 * a three-element list. If neither form matches, the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
[System.Serializable]
public class SSDataWidgets_B_SSDBCombo_DropDown : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Keeps the environment that apply extends with the argument bindings on each call.
	/// </summary>
	public SSDataWidgets_B_SSDBCombo_DropDown (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) 
	{
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1 = null;
		// The environment returned here must bind Kind, because ProcessBeforeDropDown looks it up
		// immediately.
		env_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolAtoms.Kind, args, env);
		return ProcessBeforeDropDown(env_1, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBeforeDropDown(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of Kind's binding is matched, and both attempts start from the empty
		// PairFrame.nil frame.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1_1 = env.lookupVariable(SymbolAtoms.Kind).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_1 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe1_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The order matters: the declaration form wins whenever it matches, and the call form is
		// tried only after this yields theEmptyStream.
		if ((res_1 = MatchLeadingDropDownArgs(exp1_1, aframe1_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The matched frame comes back as the head of the result; it is the unchanged
			// PairFrame.nil, because neither matcher adds bindings.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_1.getHead());
			// Passes five QuotedAtom elements to the list function: DefaultRubyEventMigrationFun,
			// "BeforeDropDown", "System.EventArgs", "System.ComponentModel.CancelEventArgs" and
			// RubyEventCorrectionJustChangeToDefaultWfcArguments.
			return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.DefaultRubyEventMigrationFun).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeDropDown")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.RubyEventCorrectionJustChangeToDefaultWfcArguments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		else if ((res_1 = MatchTrailingDropDownArgs(exp1_1, aframe1_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_1.getHead());
			// The call form carries only DefaultRubyCallEventFun, "BeforeDropDown" and
			// RubyCallEventDefaultCorrection, three elements in all.
			return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.DefaultRubyCallEventFun).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeDropDown")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.RubyCallEventDefaultCorrection).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		else
		{
			res_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// No form matched, so Compound.nil is returned as the empty result.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingDropDownArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A null result from wfeFunctorCheckExpression means exp is not accepted for
		// ApplyEventCall, so the match fails at once.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ApplyEventCall)) != null)
		{
			// The remainder after the first element is handed on, and it must be empty for the
			// match to succeed.
			return CheckTrailingDropDownEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingDropDownEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// For example, a one-element compound leaves cdr equal to Compound.nil and matches, while
		// any trailing element returns theEmptyStream.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// Success hands back the caller's frame unchanged, which ProcessBeforeDropDown
			// extracts with getHead.
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingDropDownArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Mirrors the call matcher, but accepts only expressions that wfeFunctorCheckExpression
		// approves for ApplyEventDecl.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ApplyEventDecl)) != null)
		{
			return CheckLeadingDropDownEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingDropDownEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Any element after the first rejects the declaration form, so ProcessBeforeDropDown moves
		// on to the call form.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
}
