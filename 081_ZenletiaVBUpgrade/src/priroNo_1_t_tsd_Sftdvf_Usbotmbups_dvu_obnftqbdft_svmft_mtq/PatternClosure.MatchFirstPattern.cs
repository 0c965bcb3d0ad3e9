/*
 * Recognises character lists that begin with a fixed run of symbol-table entries and, on a match,
 * binds everything after that run to SymbolCatalog.RestSymbol in the given frame. Each
 * Match...Pattern method walks the list one element at a time: it compares car with the next
 * expected entry using equalp, then steps to cdr. The first mismatch, or reaching the end of the
 * list too early, returns KStream.theEmptyStream, which stands for no match. MatchStringLeading
 * and MatchStringTrailing take any Sexp, turn a StringAtom into its character list and pass it to
 * MatchSecondPattern or MatchThirdPattern. The three prefixes share their first seven entries and
 * differ from the eighth on.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Tests whether exp starts with a run of fourteen entries, checked in order from
		/// LetterUpperS to the closing DotCharacter. It returns the empty stream on failure, or the
		/// frame from BindLeadingSegment on success. Only a prefix is required, so extra elements
		/// after the run are allowed and become the rest segment.
		/// </summary>
		public Flowable MatchFirstPattern( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// The nil test comes first so car is never read on an empty list. A list that ends
				// before the prefix does simply fails the match instead of throwing.
				bool b175 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperS));
				if (b175)
				{
					// Moving to cdr is what makes the next block compare the following element, so
					// the blocks must stay in this order. Reordering them would change which
					// sequence matches.
					exp = exp.cdr;
				}
				else
				{
					// An empty stream signals no match to the caller; no partial binding has been
					// made at this point.
					return KStream.theEmptyStream;
				}
			}
			{
				bool b176 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerY));
				if (b176)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b177 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b177)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b178 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerT));
				if (b178)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b179 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b179)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b180 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b180)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// The seventh entry is the first DotCharacter. All three patterns in this class
				// agree up to and including it.
				bool b181 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b181)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b182 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperT));
				if (b182)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b183 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerI));
				if (b183)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b184 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b184)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b185 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b185)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b186 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerR));
				if (b186)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b187 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b187)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// This is the fourteenth and last check of this prefix. When it passes, exp holds
				// whatever follows the run, which may be Compound.nil.
				bool b188 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b188)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			// The remaining tail is passed as both exp and iseg. For example, a list of seventeen
			// elements whose first fourteen match hands over a three-element tail. If exactly the
			// fourteen are given, the tail is Compound.nil.
			return BindLeadingSegment( exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Turns the unmatched tail of a successful prefix match into a binding, and returns the
		/// resulting frame as the Flowable result.
		/// </summary>
		public Flowable BindLeadingSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp up to Compound.nil, so it covers the whole remaining tail.
			// An empty tail gives a segment from nil to nil. The result is the frame returned by
			// addBinding, assigned back to cframe.
			return  cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)new SegmentAtom( exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Entry point for matching a string value against the second prefix. Anything other than a
		/// StringAtom cannot match.
		/// </summary>
		public Flowable MatchStringLeading( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The type test protects the cast below; a list or other atom is rejected here rather
			// than failing on the cast.
			if (exp is StringAtom)
			{
				// toCharList gives the character list that MatchSecondPattern walks element by
				// element.
				return MatchSecondPattern( ((StringAtom)(Sexp)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				// A non-string input gives the same empty stream as a failed match, so callers see
				// no difference between the two cases.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same element-by-element prefix walk as MatchFirstPattern, but the run is thirty-three
		/// entries long and contains four DotCharacter entries. Its eighth entry is LetterUpperW
		/// instead of LetterUpperT.
		/// </summary>
		public Flowable MatchSecondPattern( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// As in the other patterns, a nil list fails at once. An empty string from
				// MatchStringLeading therefore returns the empty stream here.
				bool b189 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperS));
				if (b189)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b190 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerY));
				if (b190)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b191 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b191)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b192 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerT));
				if (b192)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b193 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b193)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b194 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b194)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b195 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b195)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// This is where this prefix departs from the first pattern: the eighth element
				// must equal LetterUpperW.
				bool b196 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperW));
				if (b196)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b197 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerI));
				if (b197)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b198 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerN));
				if (b198)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b199 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerD));
				if (b199)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b200 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerO));
				if (b200)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b201 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerW));
				if (b201)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b202 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b202)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// The fifteenth entry is the second DotCharacter of this run; the next element
				// must be LetterUpperF.
				bool b203 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b203)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b204 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperF));
				if (b204)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b205 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerO));
				if (b205)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b206 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerR));
				if (b206)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b207 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b207)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b208 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b208)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// Third DotCharacter check, at position twenty-one. Fourteen more letter entries
				// follow before the tail is bound.
				bool b209 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b209)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b210 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperC));
				if (b210)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b211 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerO));
				if (b211)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b212 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerL));
				if (b212)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b213 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerU));
				if (b213)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b214 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b214)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b215 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerN));
				if (b215)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b216 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperH));
				if (b216)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b217 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b217)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b218 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerA));
				if (b218)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b219 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerD));
				if (b219)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b220 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b220)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// This is the thirty-third and final check. A list of exactly thirty-three
				// matching elements reaches the binding step with exp equal to Compound.nil.
				bool b221 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerR));
				if (b221)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			// The binding step works just as in the first pattern: the tail becomes a SegmentAtom
			// bound to RestSymbol.
			return BindTrailingSegment( exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Has the same body as BindLeadingSegment and binds RestSymbol to the segment from exp to
		/// Compound.nil. It gives the second pattern its own binding step.
		/// </summary>
		public Flowable BindTrailingSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// If cframe already holds RestSymbol, the result depends on how addBinding treats a
			// repeated symbol. Nothing here checks for that before adding.
			return  cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)new SegmentAtom( exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Gives the third pattern the same string entry point that MatchStringLeading gives the
		/// second: string input is converted, anything else is rejected.
		/// </summary>
		public Flowable MatchStringTrailing( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// The character list from the StringAtom becomes the exp walked by
				// MatchThirdPattern.
				return MatchThirdPattern( ((StringAtom)(Sexp)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				// Returning the empty stream here keeps non-string input from reaching the cast.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks a nineteen-entry prefix that shares the first seven entries with the other two
		/// patterns and then requires LetterUpperE. Its structure is the same: advance on each
		/// match, return the empty stream on the first mismatch or early end of list.
		/// </summary>
		public Flowable MatchThirdPattern( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool b222 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperS));
				if (b222)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b223 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerY));
				if (b223)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b224 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerS));
				if (b224)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b225 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerT));
				if (b225)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b226 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b226)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b227 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerM));
				if (b227)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b228 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter));
				if (b228)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// The eighth element must equal LetterUpperE; this single check separates this
				// pattern from the other two.
				bool b229 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperE));
				if (b229)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b230 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerV));
				if (b230)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b231 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b231)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b232 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerN));
				if (b232)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b233 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerT));
				if (b233)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b234 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterUpperH));
				if (b234)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b235 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerA));
				if (b235)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b236 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerN));
				if (b236)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b237 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerD));
				if (b237)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b238 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerL));
				if (b238)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool b239 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerE));
				if (b239)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				// Nineteenth and last check; a matching list of length nineteen leaves exp at
				// Compound.nil.
				bool b240 = (exp == Compound.nil ? false : exp.car.equalp((Sexp)UpgradeSymbolTable.LetterLowerR));
				if (b240)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			// The tail after the nineteen entries goes to BindSegment2, passed as both segment
			// arguments just as in the other two patterns.
			return BindSegment2( exp, exp, cframe, env, globals);
		}
	}
}
