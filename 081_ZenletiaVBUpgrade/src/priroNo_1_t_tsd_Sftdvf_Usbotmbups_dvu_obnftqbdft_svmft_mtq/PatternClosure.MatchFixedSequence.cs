/*
 * Matches character-level patterns against list expressions and turns successful matches into
 * Frame bindings, with KStream.theEmptyStream standing for "no match". MatchFixedSequence checks
 * one fixed run of symbols and binds what follows it. MatchNonFalseHead and EvaluateFirstArgument
 * accept a Globals.FALSE marker followed by exactly one string, then search every way to split
 * that string's characters around DotCharacter markers into ToImportSymbol, IdSymbol or
 * ClassSymbol segments. When the splitting methods find a match early, they interleave it with
 * numbered GenericPromise continuations so later splits stay lazy. The Build* methods read those
 * bound variables back from an Environment and pass them to functions looked up by symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	public partial class PatternClosure : ClosureAtom
	{

		/// <summary>
		/// Consumes sixteen fixed UpgradeSymbolTable symbols in order, with DotCharacter seventh; a
		/// list that ends early or differs at any position yields the empty stream.
		/// </summary>
		public Flowable MatchFixedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool a = exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperS);
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerY));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerM));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperM));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerG));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerN));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			a = (exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerG));
			if (!a)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows the sixteenth symbol, possibly nil, becomes the rest segment.
			return BindSegment3(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestSymbol to a SegmentAtom from exp to the end of the list and returns the
			// extended frame as the single result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ReturnNil2(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Succeeds only on a two-element list whose first element equalp Globals.FALSE, for
		/// example (FALSE "a.b"); (FALSE) and (FALSE x y) both yield the empty stream.
		/// </summary>
		public Flowable MatchNonFalseHead(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			{
				bool a2 = exp == Compound.nil || !exp.car.equalp(Globals.FALSE);
				if (!a2)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool a2 = exp == Compound.nil || !(exp.cdr == Compound.nil);
				if (!a2)
				{
					// The second element is matched starting from the empty PairFrame.nil, and
					// each resulting frame goes to continuation 17.
					return EvaluateSexp(exp.car, a, env, globals).flatmap(new GenericInternalFunction(this, 17, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Calls the function bound to ValidNamespaceSymbol with three arguments: String applied to
		/// the ToImport value, String applied to the Id value, and the ListOfNamespacesToUse value.
		/// </summary>
		public Flowable BuildCrossPairing(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ValidNamespaceSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseSymbol).crossCons(Compound.nil))), null, globals);
		}

		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateStringAtom(exp, cframe, env, globals);
		}

		/// <summary>
		/// Any Sexp that is not a StringAtom gives no match; strings are matched as lists of
		/// characters.
		/// </summary>
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateCharList(((StringAtom)((Sexp)exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every prefix of exp as the ToImport segment, shortest first; the segment object c
		/// is bound once and its end is moved forward, so the frame sees the prefix as it grows.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable b = null;
			SegmentAtom c = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ToImportSymbol, c));
			while (exp != Compound.nil)
			{
				{
					// A match is possible only where the next character is a dot, so other
					// positions just extend the prefix.
					bool a2 = (b = SkipMarker(exp, cframe, env, globals)) == KStream.theEmptyStream;
					if (!a2)
					{
						// The first successful split is returned at once, and continuation 15
						// keeps the position and the original frame a so later dot positions can
						// still be tried.
						return b.interleave(new GenericPromise(this, 15, exp, iseg, a, env, globals));
					}
				}
				exp = exp.cdr;
				c.setEnd(exp);
			}
			// At the end of the list SkipMarker finds no dot, so this yields the empty stream.
			return SkipMarker(exp, cframe, env, globals);
		}

		public Flowable SkipMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The segment after the dot starts right after it.
			return MatchElementSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds IdSymbol to the characters after the chosen dot and accepts them only if none is a
		/// dot. For "a.b.c", splitting at the first dot fails because "b.c" holds a dot, so
		/// MatchSegmentSequence moves on and yields ToImport "a.b" with Id "c".
		/// </summary>
		public Flowable MatchElementSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable a = null;
			Frame b = cframe;
			SegmentAtom c = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdSymbol, c));
			while (exp != Compound.nil)
			{
				bool a2;
				{
					// b is the frame from before the IdSymbol binding, so each character check
					// runs without it.
					a2 = (a = TryMatchAtom(exp.car, b, env, globals)) == KStream.theEmptyStream;
					if (!a2)
					{
						exp = exp.cdr;
						a2 = !a.isSingletonStream();
						if (!a2)
						{
							b = (Frame)a.getHead();
						}
						else
						{
							// Results that are not a single frame are passed on, together with the
							// remaining characters, to continuation 14.
							return a.flatmap(new GenericInternalFunction(this, 14, exp, iseg, env, globals));
						}
					}
					else
					{
						// exp is not nil here, so FinishMatch fails; a dot inside the Id part
						// rejects this split.
						return FinishMatch(exp, cframe, env, globals);
					}
				}
				c.setEnd(exp);
			}
			return FinishMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchMarkerAtom, so any atom other than DotCharacter succeeds with the unchanged
		/// frame.
		/// </summary>
		public Flowable TryMatchAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchMarkerAtom(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The match counts only if all characters were used.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchMarkerAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(UpgradeSymbolTable.DotCharacter))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Rebuilds one string with String from the ToImport value, a DotCharacter and the Id
		/// value, then passes it through ReverseStrings and CutNamespaceId, each called with a
		/// single-element argument list.
		/// </summary>
		public Flowable BuildNestedPairing(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CutNamespaceIdSymbol).apply(env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(UpgradeSymbolTable.DotCharacter.crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Uses the same shape test as MatchNonFalseHead, but the string goes through the argument
		/// chain and the results go to continuation 12.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			{
				bool a2 = exp == Compound.nil || !exp.car.equalp(Globals.FALSE);
				if (!a2)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			{
				bool a2 = exp == Compound.nil || !(exp.cdr == Compound.nil);
				if (!a2)
				{
					return EvaluateArgument(exp.car, a, env, globals).flatmap(new GenericInternalFunction(this, 12, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Same call as BuildCrossPairing, with the Class value in place of the Id value.
		/// </summary>
		public Flowable BuildPairingStream(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ValidNamespaceSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ClassSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseSymbol).crossCons(Compound.nil))), null, globals);
		}

		public Flowable EvaluateArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateArgumentString(exp, cframe, env, globals);
		}

		public Flowable EvaluateArgumentString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateArgumentChars(((StringAtom)((Sexp)exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateArgumentChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each prefix as the ToImport segment, like MatchSegmentSequence, but the rest is
		/// matched through SkipArgumentMarker and later splits are left to continuation 10.
		/// </summary>
		public Flowable MatchArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable b = null;
			SegmentAtom c = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ToImportSymbol, c));
			while (exp != Compound.nil)
			{
				{
					bool a2 = (b = SkipArgumentMarker(exp, cframe, env, globals)) == KStream.theEmptyStream;
					if (!a2)
					{
						return b.interleave(new GenericPromise(this, 10, exp, iseg, a, env, globals));
					}
				}
				exp = exp.cdr;
				c.setEnd(exp);
			}
			return SkipArgumentMarker(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs a dot at the split point and skips it before the class part is matched.
		/// </summary>
		public Flowable SkipArgumentMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchArgumentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ClassSymbol to a growing segment after the dot and hands each remaining tail to
		/// MatchAfterClass. The first success is interleaved with continuation 9, and the empty
		/// tail is tried last.
		/// </summary>
		public Flowable MatchArgumentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable b = null;
			SegmentAtom c = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassSymbol, c));
			while (exp != Compound.nil)
			{
				{
					bool a2 = (b = MatchAfterClass(exp, cframe, env, globals)) == KStream.theEmptyStream;
					if (!a2)
					{
						return b.interleave(new GenericPromise(this, 9, exp, iseg, a, env, globals));
					}
				}
				exp = exp.cdr;
				c.setEnd(exp);
			}
			return MatchAfterClass(exp, cframe, env, globals);
		}
	}
}
