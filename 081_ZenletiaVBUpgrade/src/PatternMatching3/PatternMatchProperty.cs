/*
 * Two pattern properties register themselves in an environment under a parser symbol and answer
 * smatch with a stream of frames. PatternMatchProperty accepts an expression equal to any one of
 * eight atoms. Its smatch starts from the empty PairFrame.nil, and MatchAllSymbols tests the
 * eighth atom and interleaves the result with a promise. That promise's label, passed back into
 * call, walks down through the seventh test to the first. Each test yields the incoming frame on a
 * match and KStream.theEmptyStream otherwise, and NilPatternProperty tests a single atom the same
 * way.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.PatternMatching3 {
	[Serializable()]
	public class PatternMatchProperty : Property {

		/// <summary>
		/// Only the eighth test runs here. The other seven are handed to a GenericPromise with
		/// label 6 together with exp, the frame, env and globals, in the order that call reads back
		/// from state.
		/// </summary>
		public Flowable MatchAllSymbols(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			Frame env1041 = cframe;
			Flowable module_123s = null;
			module_123s = this.CheckEighthSymbol(exp, cframe, env, globals);
			return module_123s.interleave(new GenericPromise(this, 6, exp, env1041, env, globals));
		}
		/// <summary>
		/// State holds the expression, frame, environment and globals at indices 0 to 3. Each label
		/// n runs one test and chains a promise with label n-1. For example, label 6 runs the
		/// seventh test and then label 5 the sixth, until label 0 runs the first test with nothing
		/// chained. A label outside 0 to 6 leaves ret null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch (label) {
			case 6:
				ret = this.CheckSeventhSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3])); 
				break;
			case 5:
				ret = this.CheckSixthSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3])); 
				break;
			case 4:
				ret = this.CheckFifthSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3])); 
				break;
			case 3:
				ret = this.CheckFourthSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 2, state[0], state[1], state[2], state[3])); 
				break;
			case 2:
				ret = this.CheckThirdSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 1, state[0], state[1], state[2], state[3])); 
				break;
			case 1:
				ret = this.CheckSecondSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3])); 
				break;
			case 0:
				ret = this.CheckFirstSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])); 
				break;
			}
			return ret;
		}
		/// <summary>
		/// Each CheckNthSymbol method compares exp with its atom via equalp and returns the
		/// incoming frame unchanged on a match, so a match adds no bindings.
		/// </summary>
		public Flowable CheckFirstSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueDBGrid50Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckSecondSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueOleDBGrid50Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckThirdSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueDBGrid60Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckFourthSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueOleDBGrid60Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckFifthSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueDBGrid70Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckSixthSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueOleDBGrid70Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckSeventhSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueDBGrid80Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckEighthSymbol(Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(!exp.equalp(SexpressionAtomTable.TrueOleDBGrid80Name)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The instance is stored in env under TrueDbGridLibrary, the same symbol written to type,
		/// so lookups of that symbol reach this matcher.
		/// </summary>
		public PatternMatchProperty(Environment e , Globals g  ): base() {
			env = e;
			globals = g;
			type = ParserSymbols.TrueDbGridLibrary;
			env.defineVariable(ParserSymbols.TrueDbGridLibrary,this);
		}

		/// <summary>
		/// Matching begins from PairFrame.nil, so every successful result is that empty frame. An
		/// expression equal to none of the eight atoms gives an empty stream.
		/// </summary>
		public override Flowable smatch(Sexp exp , Environment env , Globals globals ) {
			Flowable module_123 = null;
			Frame env1040 = PairFrame.nil;
			module_123 = this.MatchAllSymbols(exp , env1040 , env , globals);
			return module_123;
		}
	}
}
namespace Zenletia.VBUpgrade.PatternMatching3 {
	[Serializable()]
	public class NilPatternProperty : Property {

		/// <summary>
		/// Registration mirrors PatternMatchProperty, but under VbFontQualificationSpecialCase.
		/// </summary>
		public NilPatternProperty(Environment e , Globals g  ): base() {
			env = e;
			globals = g;
			type = ParserSymbols.VbFontQualificationSpecialCase;
			env.defineVariable(ParserSymbols.VbFontQualificationSpecialCase,this);
		}
		public override Flowable smatch(Sexp exp , Environment env , Globals globals ) {
			Flowable module_123 = null;
			Frame env1040 = PairFrame.nil;
			// Only an expression equal to StylesetsZeroText matches, returning PairFrame.nil;
			// anything else yields the empty stream.
			if(!exp.equalp(SexpressionAtomTable.StylesetsZeroText)) {
				return KStream.theEmptyStream;
			}
			module_123 = env1040; 
			return module_123;
		}
	}
}
