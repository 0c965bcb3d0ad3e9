/*
 * Turns a grid event kind into a rewrite description for the KeyPress event. apply binds the
 * arguments to the kind variable, and BindKeyPressHandler checks that kind against a declaration
 * marker first and a call marker second. Each matcher accepts only the bare marker, with nothing
 * after it, and returns its starting frame on success or the empty stream on failure. The first
 * match decides between a five-element migration list and a three-element call list, and no match
 * yields nil.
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
	public class SSDataWidgets_B_SSDBGrid_KeyPress : ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_KeyPress(Environment env) : 
				base(env) {
		}
		
		/// <summary>
		/// Binds args to the kind symbol in the closure's captured environment, then passes the
		/// bound environment on for matching.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			boundEnv = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
			return BindKeyPressHandler(boundEnv, globals);
		}
		
		public Flowable BindKeyPressHandler(Environment env, Globals globals) {
			// The kind is the head of the kind variable's value in the bound environment, not in
			// the captured field.
			Sexp kind = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
			
			Flowable match;
			Frame initialFrame = PairFrame.nil;
			// The order matters: a kind is only tested against the call marker after the
			// declaration marker has failed.
			if ((match = MatchKeyPressPrimary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				// Builds the migration list from quoted elements: migration function, the event
				// name, its argument and handler type names, and the KeyPress correction symbol.
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("KeyPress")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyPressEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyPressEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventKeyPressCorrection).crossCons(Compound.nil))))), null, globals);
			}
			else if ((match = MatchKeyPressSecondary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				// The call form carries only the call function, the event name and the call-side
				// KeyPress correction.
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("KeyPress")).crossCons(new QuotedAtom(SymbolCatalog.CallEventKeyPressCorrection).crossCons(Compound.nil))), null, globals);
			}
			else {
				// Nil is returned when the kind has neither marker.
				return Compound.nil;
			}
		}
		
		public Flowable MatchKeyPressSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The match fails straight away with the empty stream when the functor check for the
			// call marker returns null.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker)) != null)) {
				return ResolveKeyPressSecondaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveKeyPressSecondaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For example, a kind whose rest is nil matches and returns the unchanged empty frame,
			// while one extra element gives the empty stream.
			if ((exp == Compound.nil)) {
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchKeyPressPrimary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker)) != null)) {
				return ResolveKeyPressPrimaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveKeyPressPrimaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
