/*
 * Maps a masked-box Change event reference onto a rewrite description built as a list. apply binds
 * the incoming arguments to the Kind variable and passes the resulting environment to
 * BindChangeHandler. BindChangeHandler tests the bound value first against an event-declaration
 * pattern and then against an event-call pattern. Each Match/End pair checks the functor first and
 * then requires that nothing follows it. A declaration yields a five-item list naming TextChanged
 * and System.EventArgs, a call yields a three-item list, and anything else yields Compound.nil.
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
	public class MSMask_MaskedBox_Change : ClosureAtom
	{
		public MSMask_MaskedBox_Change(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Matches args against the single Kind pattern on top of the closure's captured
		/// environment. BindChangeHandler then reads Kind from the returned environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
			return BindChangeHandler(env, globals);
		}
		public Flowable BindChangeHandler(Environment env, Globals globals)
		{
			// Only the head of the Kind binding is examined, and each matcher starts from the
			// empty PairFrame.nil frame.
			Sexp valueVar = env.lookupVariable(SymbolCatalog.Kind).getHead();
			Flowable recognized = null;
			Frame cframe = PairFrame.nil;
			// The empty stream from a matcher means no match, so control falls through to the call
			// form.
			if ((recognized = MatchChangeHead(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// The List function receives quoted items, so the symbols and strings reach the
				// result unevaluated: the migration function, TextChanged, System.EventArgs, an
				// empty string and the change correction.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultMigrationEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("TextChanged"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("System.EventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom(""))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.MaskedBoxChangeCorrection)).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if ((recognized = MatchChangeTail(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// A call needs only three items: the call function, the new event name and the
				// call correction.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultCallEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("TextChanged"))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.CallDefaultCorrection)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			else
			{
				// Neither form matched, so the caller gets an empty compound rather than the empty
				// stream.
				recognized = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchChangeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventDecl))) != null)
				return EndChangeHead(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndChangeHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is whatever follows the functor. Only a bare form with nothing after it matches
			// and returns the frame unchanged, so a declaration carrying any argument is rejected.
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchChangeTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventCall))) != null)
				return EndChangeTail(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndChangeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
