/*
 * Produces the migration description for a ValueChanged event from a matched expression. apply
 * matches the call's arguments against the Kind pattern. SubscribeValueChanged then reads the
 * bound expression and tries two shapes in order: first a form headed by ApplyEventDecl, then one
 * headed by ApplyEventCall. Each Parse method checks the head through WfeHelper and passes the
 * tail to its Check method, which yields the frame when the tail is nil and the empty stream
 * otherwise. The first shape that matches decides which list is returned, and when neither matches
 * the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDataWidgets_B_SSDBCombo_Change : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 
		public SSDataWidgets_B_SSDBCombo_Change(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{

		}

		/// <summary>
		/// Entry point when the closure is called. args is matched against the Kind pattern in the
		/// closure environment, and the resulting environment drives SubscribeValueChanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			// The environment returned here must bind Kind, because SubscribeValueChanged looks
			// that symbol up straight away.
			localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Kind, args, env);
			return SubscribeValueChanged(localEnv, globals);
		}
		/// <summary>
		/// A successful primary match returns before the alternate check runs, so the primary list
		/// wins whenever ApplyEventDecl matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SubscribeValueChanged(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 //local variable is input expression
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp input = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Kind).getHead();
			//while trying match
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match= null;
			// Both checks start from this empty frame, and a successful tail check hands back this
			// same frame as its result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((match = ParsePrimaryForm(input, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the match result is cast to a Frame and layered over env, so the
				// ListSymbol lookup below sees any bindings it carries.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// The list function bound to ListSymbol builds a five-item list: the
				// DefaultRubyEventMigrationFun symbol, the strings "ValueChanged",
				// "System.EventArgs" and "System.EventHandler", and then the
				// RubyEventCorrectionJustChangeToDefaultWfcArguments symbol. Each item is wrapped
				// in a QuotedAtom before it is consed on.
				return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ListSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DefaultRubyEventMigrationFun)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueChanged"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.RubyEventCorrectionJustChangeToDefaultWfcArguments)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		    }
			//while trying match
			if ((match = ParseAlternateForm(input, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// The alternate result is a three-item list built the same way:
				// DefaultRubyCallEventFun, the string "ValueChanged" and
				// RubyCallEventDefaultCorrection.
				return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ListSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DefaultRubyCallEventFun)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueChanged"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.RubyCallEventDefaultCorrection)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		    }
			else
			{
			  // When neither shape matched, callers receive Compound.nil, not the empty stream, as
			  // the no-match result.
			  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Recognises the alternate shape. WfeHelper checks exp against the ApplyEventCall functor,
		/// and a null from it becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ApplyEventCall)) != null)
			{
				// The returned expression is treated as a Compound, and CheckAlternateTail judges
				// its cdr, the part after the head.
				return CheckAlternateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an empty tail: a nil tail returns the caller's frame as the match, while
		/// any remaining item fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Performs the same check as ParseAlternateForm but against ApplyEventDecl, and
		/// SubscribeValueChanged tries it first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePrimaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ApplyEventDecl)) != null)
			{
				return CheckPrimaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Mirrors CheckAlternateTail. For example, a form with one trailing item after the head
		/// fails, while a form with nothing after it returns cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrimaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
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
