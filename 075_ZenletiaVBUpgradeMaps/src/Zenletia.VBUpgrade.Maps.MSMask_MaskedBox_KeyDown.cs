/*
 * Maps a masked-box KeyDown event reference onto a rewrite description built as a list. apply
 * binds the arguments to Kind, and BindKeyDownHandler inspects the head of that binding.
 * BindKeyDownHandler tries the event-declaration matcher before the event-call matcher, whatever
 * order the methods are declared in. A declaration produces five quoted items carrying the KeyDown
 * name, the KeyEventArgs type, the KeyEventHandler type and the key up/down correction. A call
 * produces three quoted items, and an unmatched value gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class MSMask_MaskedBox_KeyDown : ClosureAtom
	{
		public MSMask_MaskedBox_KeyDown(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Reuses the environment captured at construction, extended with the Kind binding from
		/// args, as the scope for the lookups that follow.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
			return BindKeyDownHandler(env, globals);
		}
		public Flowable BindKeyDownHandler(Environment env, Globals globals)
		{
			Sexp valueVar = env.lookupVariable(SymbolCatalog.Kind).getHead();
			Flowable recognized = null;
			Frame cframe = PairFrame.nil;
			// A match is signalled by any result other than KStream.theEmptyStream. The
			// declaration check runs first, and the call check runs only if it fails.
			if ((recognized = MatchKeyDownHead(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the match result is adjoined as a frame before List is looked up, so
				// List is resolved in the extended environment.
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// Quoting keeps each item literal in the returned list. The fourth slot names the
				// handler type for the declaration rewrite.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultMigrationEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("KeyDown"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.KeyEventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.KeyEventHandler"))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.KeyUpDownCorrection)).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if ((recognized = MatchKeyDownTail(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// The call rewrite uses a separate correction symbol from the declaration rewrite.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultCallEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("KeyDown"))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.CallKeyUpDownCorrection)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			else
			{
				// Falling through both matchers returns an empty compound.
				recognized = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchKeyDownTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null when exp is not an event call. Otherwise the result
			// is cast to Compound so its cdr can be tested.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventCall))) != null)
				return EndKeyDownTail(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndKeyDownTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the call form has no operands after its functor.
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchKeyDownHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventDecl))) != null)
				return EndKeyDownHead(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndKeyDownHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a declaration with no operands after ApplyEventDecl, returning the
			// starting frame as the single binding set.
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
