/*
 * Recognises shapes in lists and string atoms and returns the resulting frames as lazy streams.
 * Match accepts a list made of Globals.TRUE and exactly one more element, and tries the
 * alternatives on that element from the empty PairFrame.nil. The single-step matchers either
 * return a frame, which means success and may carry new bindings, or return the shared
 * KStream.theEmptyStream instance, which means failure. Because of this, callers can detect
 * failure by comparing references. The dot-segment path binds SymbolCatalog.IdSymbol, the
 * namespace path binds SymbolCatalog.RestSymbol, and BuildReplacement assembles output from
 * variables looked up in the environment.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
	
	public partial class PatternClosure:ClosureAtom
	{
		
		/// <summary>
		/// The list must start with the dot character. MatchDotSegment drops that dot and passes
		/// the remaining list to MatchSegment twice: once as the segment start and once as the
		/// cursor. An empty list, or any other first element, fails at once.
		/// </summary>
		public  Flowable MatchDotSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// MatchSegment consumes elements until the list ends, and every element must differ from
		/// the dot. On success it returns cframe extended with IdSymbol bound to the segment that
		/// runs from iseg to the end. For the input dot F o o, the caller strips the dot, the loop
		/// runs three times and the segment end reaches nil. For dot F dot o, the second dot fails
		/// the match.
		/// </summary>
		public  Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fnc;
			// oframe keeps the incoming frame without the Id binding. Element tests run against
			// oframe, while cframe carries the binding that is returned.
			Frame oframe = cframe;
			SegmentAtom spatom = new SegmentAtom(iseg, exp);
			// The binding holds spatom itself, so later setEnd calls widen the bound segment after
			// the binding is made. The segment starts empty because its start and end are both
			// exp.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdSymbol, spatom));
			while (exp != Compound.nil)
			{
				// The reference comparison works because a failing MatchNotDot returns the shared
				// empty-stream instance. Here exp is not nil, so MatchEnd yields the empty stream
				// and a dot anywhere rejects the whole segment.
				if ((object) (fnc = MatchNotDot(exp.car, oframe, env, globals)) == (object) KStream.theEmptyStream)
				{
					return MatchEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// The cursor has already advanced at this point. A non-singleton result is
				// flatmapped through a GenericInternalFunction built with id 8, and that function
				// receives the advanced cursor and the segment start. A singleton result continues
				// the loop inline.
				if (!fnc.isSingletonStream())
				{
					return fnc.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
				}
				// The segment end moves only after an element has been accepted, so the bound
				// segment covers exactly the consumed elements.
				oframe = (Frame) fnc.getHead();
				spatom.setEnd(exp);
			}
			
			return MatchEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// MatchNotDot inverts MatchDot: it returns the unchanged frame when exp is not the dot
		/// character, and the empty stream when it is.
		/// </summary>
		public  Flowable MatchNotDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (MatchDot(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// MatchEnd succeeds only when the list is fully consumed; any leftover element fails the
		/// match.
		/// </summary>
		public  Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The test uses equalp, so any value equal to the dot character matches. No binding is
		/// added on success.
		/// </summary>
		public  Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!exp.equalp(UpgradeSymbolTable.DotCharacter))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// The method first builds one list: the ToImport value appended to a dot, the Class value,
		/// another dot and the Id value. It then applies the String function to that list,
		/// ReverseStrings to the result and CutNamespaceId to that result. Each call receives a
		/// one-element argument list made by crossCons onto Compound.nil. If ToImport, Class and Id
		/// hold the lists (a), (b) and (c), the first list is a, dot, b, dot, c.
		/// </summary>
		public  Flowable BuildReplacement(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.CutNamespaceIdSymbol).apply(env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(((Sexp) UpgradeSymbolTable.DotCharacter).crossCons(env.lookupVariable(SymbolCatalog.ClassSymbol).crossAppend(((Sexp) UpgradeSymbolTable.DotCharacter).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// An empty list, a different first element, or a count other than one element after the
		/// marker all return the empty stream.
		/// </summary>
		public  Flowable Match(Compound exp, Environment env, Globals globals)
		{
			Frame oframe = PairFrame.nil;
			if (!(exp == Compound.nil || !exp.car.equalp(Globals.TRUE)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchAlternatives(exp.car, oframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// MatchAlternatives starts with the MatchString result and interleaves it with a
		/// GenericPromise built with id 6. The promise carries the same expression and the same
		/// starting frame, so every alternative starts from one unchanged frame.
		/// </summary>
		public  Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable fnc = null;
			fnc = MatchString(exp, cframe, env, globals);
			return fnc.interleave(new GenericPromise(this, 6, new object[]{exp, oframe, env, globals}));
		}
		
		/// <summary>
		/// Each of the Try methods below forwards its arguments unchanged to the corresponding
		/// Match method.
		/// </summary>
		public  Flowable TryDevicesNamespace(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchDevicesNamespace(exp, cframe, env, globals);
		}
		
		public  Flowable TryOpeningKeywords(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchOpeningKeywordsString(exp, cframe, env, globals);
		}
		
		public  Flowable TryStringSource2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchStringSource2(exp, cframe, env, globals);
		}
		
		public  Flowable TryStringSourceB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchStringSourceB(exp, cframe, env, globals);
		}
		
		public  Flowable TryStringSourceC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchStringSourceC(exp, cframe, env, globals);
		}
		
		public  Flowable TryStringLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchStringLeading(exp, cframe, env, globals);
		}
		
		public  Flowable TryStringTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchStringTrailing(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only string atoms can match, and they are converted to a list of characters first. Any
		/// other expression fails.
		/// </summary>
		public  Flowable MatchDevicesNamespace(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchDevicesNamespaceChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The method checks the character list against the fixed prefix
		/// Microsoft.VisualBasic.Devices one character at a time. It fails at the first mismatch,
		/// or when the list ends early. The characters left after the prefix become the Rest
		/// binding. For Microsoft.VisualBasic.Devices.Computer, Rest is bound to .Computer. For
		/// exactly the prefix, Rest is an empty segment. For Micro, the check for s meets an empty
		/// list and fails.
		/// </summary>
		public  Flowable MatchDevicesNamespaceChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperM)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerR)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerO)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerO)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerF)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerT)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// This is the dot that separates the first and second parts of the prefix.
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperV)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerU)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerL)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperB)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerA)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// This is the dot that separates the second and third parts of the prefix.
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterUpperD)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerV)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerI)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerC)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerE)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.LetterLowerS)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// At this point exp points just past the final s of the prefix, so it starts the Rest
			// segment.
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// BindRest binds RestSymbol to a segment that runs from exp to the end of the list, and
		/// returns the extended frame as a successful single result.
		/// </summary>
		public  Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// This uses the same string-atom check as MatchDevicesNamespace, then passes the character
		/// list to MatchOpeningKeywords.
		/// </summary>
		public  Flowable MatchOpeningKeywordsString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchOpeningKeywords(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
