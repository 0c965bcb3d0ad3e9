/*
 * Turns a grid event kind into a rewrite description for the ClickCellButton event. apply binds
 * the incoming arguments to the kind variable, and BindClickCellButton reads that binding and
 * tries two matchers in order. A declaration-marker match yields a five-element list: migration
 * function, event name, argument type name, handler type name and correction symbol. A call-marker
 * match yields a three-element list: call function, event name and correction symbol. A kind
 * matching neither yields nil.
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
	public class SSDataWidgets_B_SSDBGrid_BtnClick : ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_BtnClick(Environment env) : 
				base(env) {
		}
		
		/// <summary>
		/// Matches args against the kind symbol in the closure's captured environment, giving the
		/// environment that BindClickCellButton reads from.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			boundEnv = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
			return BindClickCellButton(boundEnv, globals);
		}
		
		public Flowable BindClickCellButton(Environment env, Globals globals) {
			// The env parameter here is the bound environment and shadows the captured field, and
			// the kind is the head of the value bound to the kind variable.
			Sexp kind = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
			
			Flowable match;
			Frame initialFrame = PairFrame.nil;
			// The declaration matcher runs first, so only a kind that fails it reaches the
			// call-marker test. Each matcher starts from the empty frame and hands it back on
			// success.
			if ((match = MatchClickPrimary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				// The list function is looked up in the environment and applied to quoted
				// elements, so each element is passed as data rather than evaluated.
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("ClickCellButton")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventArgs")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventCorrectionLeaveSameArgs).crossCons(Compound.nil))))), null, globals);
			}
			else if ((match = MatchClickSecondary(kind, initialFrame, env, globals)) != KStream.theEmptyStream) {
				
				env = env.adjoin(((Frame) match.getHead()));
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("ClickCellButton")).crossCons(new QuotedAtom(SymbolCatalog.CallEventDefaultCorrection).crossCons(Compound.nil))), null, globals);
			}
			else {
				// Nil signals that neither marker pattern applies to this kind.
				return Compound.nil;
			}
		}
		
		public Flowable MatchClickSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The match goes on only when the functor check for the call marker returns non-null,
			// and the result is then treated as a Compound whose remainder is tested.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker)) != null)) {
				return ResolveClickSecondaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveClickSecondaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when nothing follows the marker. Any extra element after the marker
			// makes this return the empty stream, and the caller moves on.
			if ((exp == Compound.nil)) {
				
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchClickPrimary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker)) != null)) {
				return ResolveClickPrimaryEnd(((Compound)  exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveClickPrimaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
