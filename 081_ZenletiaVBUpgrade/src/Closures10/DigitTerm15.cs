/*
 * Implements a closure whose behaviour is picked by closureid. Ids 0 to 3 each accept exactly one
 * argument and, on a match, call the environment's constructor function with one fixed type-name
 * atom: text box, timer, user control or vertical scroll bar. apply first runs the id's Match
 * method, which returns either a binding frame or the empty stream. On a match it adjoins that
 * frame to the captured environment and runs the paired Evaluate method. On a failed match, the
 * exp argument decides whether apply returns the empty stream, returns the symbol itself, or
 * throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures10 {
[System.Serializable]
public class DigitTerm15 : ClosureAtom {
		/// <summary>
		/// Succeeds only for a list of exactly one element: for (a) it returns a frame binding
		/// XSymbol to a. An empty list or a longer list such as (a b) gives the empty stream, which
		/// apply reads as no match.
		/// </summary>
		public Flowable MatchVScrollBarPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks the constructor up in the environment that the matched frame was adjoined to. It
		/// applies the constructor to a one-element list holding the vertical scroll bar type-name
		/// atom, with null as the expression.
		/// </summary>
		public Flowable EvaluateVScrollBar(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// The list is built on the first call and stored in the shared field, so later calls
			// reuse the same Compound.
			Compound arguments = TypeNameAtoms.ReservedCompound74 ?? (TypeNameAtoms.ReservedCompound74 = new Compound((Sexp) TypeNameAtoms.SystemVScrollBarName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument rule as MatchVScrollBarPattern.
		/// </summary>
		public Flowable MatchUserControlPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateUserControl(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// Cached in ReservedCompound75, built once on the first call as in EvaluateVScrollBar.
			Compound arguments = TypeNameAtoms.ReservedCompound75 ?? (TypeNameAtoms.ReservedCompound75 = new Compound((Sexp) TypeNameAtoms.UserControlName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		public Flowable MatchTimerPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTimer(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments = TypeNameAtoms.ReservedCompound76 ?? (TypeNameAtoms.ReservedCompound76 = new Compound((Sexp) TypeNameAtoms.TimerName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		public Flowable MatchTextBoxPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTextBox(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// TextBox is the case-0 target.
			Compound arguments = TypeNameAtoms.ReservedCompound96 ?? (TypeNameAtoms.ReservedCompound96 = new Compound((Sexp) TypeNameAtoms.TextBoxName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		/// <summary>
		/// Chooses the Match and Evaluate pair in apply; the constructor sets it and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only the environment is handed to the base class.
		/// </summary>
		public DigitTerm15(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			bool test;
			// An id outside 0 to 3 matches no case and leaves match null. Null is not the empty
			// stream, so the fallback below is skipped and null is returned.
			switch (closureid) {
				case 3: match = MatchVScrollBarPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						// The head of the match result is cast to Frame and adjoined, so
						// EvaluateVScrollBar runs with XSymbol bound on top of the captured
						// environment.
						result = EvaluateVScrollBar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 2: match = MatchUserControlPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluateUserControl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 1: match = MatchTimerPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluateTimer(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 0: match = MatchTextBoxPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluateTextBox(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
			}
			// This fallback runs only when the pattern failed. If exp is CallXOperatorSymbol the
			// result is the empty stream, any other SymbolAtom is returned unchanged, and anything
			// else, including null, throws OutOfTheLanguageException.
			test = !( match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
			if (!test ) {
				test = !( exp == SymbolRegistry.CallXOperatorSymbol );
				if (!test ) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					test = !( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom );
					if (!test ) {
						result = exp;
					} else {
						 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but captures the given environment; null is passed for globals
			// because the constructor ignores it.
			return new DigitTerm15(closureid,env, null);
		}
};
}
