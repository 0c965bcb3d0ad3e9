/*
 * Maps a masked-box KeyPress event reference onto a rewrite description built as a list. The flow
 * mirrors the other masked-box maps. apply binds Kind from the arguments, and BindKeyPressHandler
 * matches that value against a bare ApplyEventDecl form, then against a bare ApplyEventCall form.
 * A declaration match returns five quoted items with the KeyPressEventArgs and
 * KeyPressEventHandler type names plus KeyPressCorrection. A call match returns three items ending
 * in CallKeyPressCorrection, and no match returns Compound.nil.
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
	public class MSMask_MaskedBox_KeyPress : ClosureAtom
	{
		public MSMask_MaskedBox_KeyPress(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The environment from mmpat carries the Kind binding that BindKeyPressHandler reads.
		/// this.env, from the constructor, is the base it is built on.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
			return BindKeyPressHandler(env, globals);
		}
		public Flowable BindKeyPressHandler(Environment env, Globals globals)
		{
			// The matchers look only at the head of the bound value and ignore the rest of the
			// binding.
			Sexp valueVar = env.lookupVariable(SymbolCatalog.Kind).getHead();
			Flowable recognized = null;
			Frame cframe = PairFrame.nil;
			// Each matcher returns either a frame or KStream.theEmptyStream, and the assignment
			// inside the condition keeps that result for the adjoin below.
			if ((recognized = MatchKeyPressHead(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// The list is assembled right to left with crossCons, ending in Compound.nil. The
				// five entries are the migration function, KeyPress, the event-args type, the
				// handler type and the key-press correction.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultMigrationEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("KeyPress"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.KeyPressEventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.KeyPressEventHandler"))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.KeyPressCorrection)).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if ((recognized = MatchKeyPressTail(valueVar, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(object)recognized.getHead()));
				// The call form keeps the event name but drops both type names, pairing the call
				// function with the call correction.
				return env.lookupVariable(SymbolCatalog.List).apply(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.DefaultCallEventFunction)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("KeyPress"))).crossCons(((Sexp)new QuotedAtom((Sexp)SymbolCatalog.CallKeyPressCorrection)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			else
			{
				// No form matched, and the result is the empty compound.
				recognized = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchKeyPressTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// If exp is not headed by ApplyEventCall the check gives null and the empty stream is
			// returned, so the caller moves on to its else branch.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventCall))) != null)
				return EndKeyPressTail(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndKeyPressTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any operand after the functor makes the cdr non-nil and rejects the match.
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchKeyPressHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.ApplyEventDecl))) != null)
				return EndKeyPressHead(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EndKeyPressHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame untouched on success, so a match adds no bindings of its
			// own.
			if (((object)exp) == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
