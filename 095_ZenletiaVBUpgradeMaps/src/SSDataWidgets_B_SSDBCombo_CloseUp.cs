/*
 * Turns the expression bound to SymbolAtoms.Kind into a list that describes the AfterCloseUp
 * event. apply binds the closure's arguments on top of the captured environment and passes the
 * result to ProcessCloseUp. ProcessCloseUp first tries the ApplyEventDecl matcher and then the
 * ApplyEventCall matcher, and each returns KStream.theEmptyStream when it fails. On a match, the
 * frame is adjoined and the list is built by calling the function that ListSymbol names in that
 * environment; with no match the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
[System.Serializable]
public class SSDataWidgets_B_SSDBCombo_CloseUp : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// The environment given here is the base that apply later extends with the argument bindings.
	/// </summary>
	public SSDataWidgets_B_SSDBCombo_CloseUp (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) 
	{
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1 = null;
		// mmpat matches the argument list against the Kind pattern; ProcessCloseUp depends on Kind
		// being bound in the environment it returns.
		env_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolAtoms.Kind, args, env);
		return ProcessCloseUp(env_1, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCloseUp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of the Kind binding is examined, and both matchers receive this same
		// expression with the same empty PairFrame.nil starting frame.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1_1 = env.lookupVariable(SymbolAtoms.Kind).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_1 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe1_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The ApplyEventDecl form is tried first, and the ApplyEventCall form only when this
		// returns theEmptyStream, so an expression accepted by both gets the migration list.
		if ((res_1 = MatchLeadingCloseUpArgs(exp1_1, aframe1_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The head of the successful result is the matched frame; since the matchers return
			// their input frame, this is PairFrame.nil here.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_1.getHead());
			// Calls the list function with five QuotedAtom elements: DefaultRubyEventMigrationFun,
			// "AfterCloseUp", "System.EventArgs", "System.EventHandler" and
			// RubyEventCorrectionJustChangeToDefaultWfcArguments.
			return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.DefaultRubyEventMigrationFun).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterCloseUp")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.RubyEventCorrectionJustChangeToDefaultWfcArguments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		else if ((res_1 = MatchTrailingCloseUpArgs(exp1_1, aframe1_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_1.getHead());
			// Builds a three-element list: DefaultRubyCallEventFun, "AfterCloseUp" and
			// RubyCallEventDefaultCorrection, with no event-argument type names.
			return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.DefaultRubyCallEventFun).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterCloseUp")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolAtoms.RubyCallEventDefaultCorrection).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		else
		{
			res_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Neither form matched, so the caller receives Compound.nil instead of a list.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingCloseUpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// wfeFunctorCheckExpression returns null when exp is not accepted for ApplyEventCall;
		// otherwise its result replaces exp and is cast to a compound.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ApplyEventCall)) != null)
		{
			// Only the cdr, everything after the first element, is checked for emptiness.
			return CheckTrailingCloseUpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingCloseUpEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds only when nothing follows; for example, a one-element compound has cdr
		// Compound.nil and matches, while a two-element one fails.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// The incoming frame is returned unchanged as the success value, and ProcessCloseUp
			// reads it back with getHead.
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingCloseUpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same test as the ApplyEventCall matcher, but against ApplyEventDecl; a null result means
		// this form does not apply.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ApplyEventDecl)) != null)
		{
			return CheckLeadingCloseUpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingCloseUpEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Any element after the first makes the declaration form fail, which lets ProcessCloseUp
		// fall through to the call form.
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
