/*
 * Pattern-match routines that test whether a list begins with a fixed sequence of symbols from
 * UpgradeSymbolTable and, if it does, bind the rest of the list. Each matcher walks the list one
 * cell at a time, compares car with the next expected symbol using equalp, and steps to cdr. The
 * first mismatch, or a list that ends too early, returns KStream.theEmptyStream as the no-match
 * result. On success the remaining list goes to a bind method, which adds a RestSymbol binding
 * holding a SegmentAtom to cframe and returns the extended frame. The string wrappers accept any
 * Sexp, turn a StringAtom into a character list with toCharList and hand it to a matcher, while
 * any other Sexp yields the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Needs all 25 expected symbols, in order, at the head of exp; extra elements after them
		/// are allowed and become the bound rest. Example: a list holding the 25 symbols and then
		/// two more elements binds RestSymbol to a segment starting at the 26th element. A list
		/// holding only the first 24 reaches nil at the last check and returns the empty stream.
		/// </summary>
		public Flowable MatchLeadingSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// a is true when the current step fails: either the list has run out or its head
			// differs from the expected symbol.
			bool a; 
			// The casts to object make this a reference comparison with the nil sentinel, and the
			// || short-circuit keeps exp.car from being read when exp is nil.
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperS);
			// Each successful step drops exactly one element, so after the last check exp points
			// just past the matched prefix.
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerY);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerM);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			// DotCharacter steps sit between the letter groups and are compared with equalp just
			// like the letters, so a missing or misplaced dot fails the match.
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperD);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperO);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerD);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerB);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperO);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerD);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerB);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerY);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerP);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			// If exp held exactly the 25 symbols, exp is now Compound.nil and the binding is still
			// made, with an empty rest.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Adds to cframe a Binding of SymbolCatalog.RestSymbol to a SegmentAtom built from exp and
		/// Compound.nil, and returns the frame that addBinding produces.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The value handed back to the caller is the frame produced by addBinding, so a
			// successful match yields that frame with the rest binding added.
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
		}
		
		
		/// <summary>
		/// Only StringAtom input can match: it is turned into a character list by toCharList and
		/// tested by MatchPrefixTokens, and any other Sexp returns the empty stream.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) return MatchPrefixTokens(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Uses the same stepwise test as MatchLeadingSymbols but with 16 expected symbols, which
		/// equal the first 16 of that method's sequence. A list carrying all 25 therefore also
		/// matches here, and its last 9 elements become the rest.
		/// </summary>
		public Flowable MatchPrefixTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool a; 
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerY);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerM);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperD);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperO);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerD);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerB);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			// Example: a character list made of the 16 symbols followed by three more elements
			// binds RestSymbol to a segment starting at the 17th element.
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Ends MatchPrefixTokens by adding the same RestSymbol binding that BindSegment builds,
		/// and returns the frame from addBinding.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
		}
		
		
		/// <summary>
		/// Acts as the type gate for MatchOtherPrefix and follows the same
		/// StringAtom-to-character-list path as MatchStringAtom.
		/// </summary>
		public Flowable MatchStringSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) return MatchOtherPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Checks 14 expected symbols. The first 7 equal those of the other two matchers, but the
		/// eighth is a different symbol, so input that satisfies one sequence fails the other at
		/// the eighth check.
		/// </summary>
		public Flowable MatchOtherPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool a; 
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerY);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerM);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			// At this position the sequence departs from MatchLeadingSymbols and
			// MatchPrefixTokens, which expect LetterUpperD here.
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperT);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerM);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerR);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			a = (object)exp == (object)Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter);
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			
			// The 14th expected symbol is DotCharacter, so the rest bound here begins right after
			// that dot.
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Ends MatchOtherPrefix with the same RestSymbol binding as BindSegment and BindRemainder.
		/// </summary>
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
		}
		
		
		/// <summary>
		/// Converts a StringAtom to its character list and delegates to MatchLeadingKeywords; as in
		/// the other wrappers, non-string input gives the empty stream.
		/// </summary>
		public Flowable MatchSegmentString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) return MatchLeadingKeywords(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
	} // end of class PatternClosure
} // end of package priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
