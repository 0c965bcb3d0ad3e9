/*
 * Turns a grid event kind into a rewrite description for the KeyUp event. apply binds the call
 * arguments to the kind variable, and BindKeyUpHandler reads that kind and checks it against the
 * declaration marker, then the call marker. A declaration match yields the migration list with the
 * key-event argument and handler type names and the up/down correction. A call match yields the
 * shorter call list. Anything else yields nil.
 */
namespace Zenletia.VBUpgrade.Maps {
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using System;
	
	
	
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_KeyUp : ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_KeyUp(Environment env) : 
				base(env) {
		}
		
		/// <summary>
		/// Captured environment plus args give the environment in which the kind variable is bound.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			boundEnv = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
			return BindKeyUpHandler(boundEnv, globals);
		}
		
		public Flowable BindKeyUpHandler(Environment env, Globals globals) {
			// The env parameter shadows the captured environment, so the lookup sees the kind
			// bound in apply.
			Sexp kind = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
			
			Flowable match;
			Frame initialFrame = PairFrame.nil;
			// The declaration marker is tried first, and the call marker is tried only when this
			// test yields the empty stream.
			if ((match = MatchKeyUpPrimary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				// Each list element is quoted so the list function receives literal data. The
				// correction symbol is the one shared by the up and down key events.
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("KeyUp")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventKeyUpDownCorrection).crossCons(Compound.nil))))), null, globals);
			}
			else if ((match = MatchKeyUpSecondary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				// The call form carries only the call function, the event name and the call-side
				// up/down correction.
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("KeyUp")).crossCons(new QuotedAtom(SymbolCatalog.CallEventKeyUpDownCorrection).crossCons(Compound.nil))), null, globals);
			}
			else {
				return Compound.nil;
			}
		}
		
		public Flowable MatchKeyUpSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Non-null from the functor check means the head is the call marker, and the remainder
			// after the head is then checked.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker)) != null)) {
				return ResolveKeyUpSecondaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveKeyUpSecondaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchKeyUpPrimary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker)) != null)) {
				return ResolveKeyUpPrimaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveKeyUpPrimaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only an empty remainder matches. The starting frame is passed back so that the
			// caller can adjoin its head.
			if ((exp == Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
