/*
 * Implements four callable rewrite rules over s-expression trees, and apply picks one by
 * closureid. One rule turns a header, a library name and an alias into either a DeclareType node
 * or a method carrying an attribute built from DllImportName. One strips the byref marker from a
 * single parameter of type any. One returns a sub header unchanged, and one tests whether a single
 * declared dialog object is used under another dialog kind. Each pattern is compiled into chains
 * of Match methods that return either the empty stream or binding frames. Segment patterns yield
 * further alternatives lazily through GenericPromise objects, and continuations run through
 * GenericInternalFunction objects. Both call back into call with an integer label and a state
 * array, so label numbers and state layouts must stay in step with the switch in call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid; it keeps the environment given to the
	/// base constructor and adjoins match frames to it before running a rule body, so results are
	/// read from and written to that shared environment.
	/// </summary>
	[System.Serializable]
	public class DeclarationsClosure: ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of closure 3: the first element is bound to SubHeader, the
		/// second to LibName, and everything after them, possibly nothing, becomes the Alias
		/// segment. A list with fewer than two elements yields the empty stream, which apply treats
		/// as no match. Example: (h "k32" "A") binds SubHeader to h, LibName to "k32" and Alias to
		/// the segment ("A").
		/// </summary>
		public Flowable MatchDeclareArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if(exp != Compound.nil)
			{
				f = f.addBinding(new Binding(KeywordSymbols.SubHeader, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				f = f.addBinding(new Binding(KeywordSymbols.LibName, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			// The remainder is passed as both the start and the current position; only the first
			// argument is used to build the segment.
			return BindAliasSegment(exp, exp, f, env, globals);
		}
		/// <summary>
		/// Binds Alias to a segment running from exp to the end of the list; this always succeeds,
		/// so an empty remainder gives an empty alias rather than a failure.
		/// </summary>
		public Flowable BindAliasSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Alias, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body of closure 3, run with SubHeader, LibName and Alias already bound in env. It
		/// records the library, alias and declared name in the CurrentDeclare variables and may
		/// rename the header. It then either rebuilds a DeclareType node or, when GenerateCsharp is
		/// not FALSE, translates the header into an import method.
		/// </summary>
		public Flowable TranslateDeclare(Environment env, Globals globals)
		{
			// The setVariable results are forced so that each assignment takes effect now rather
			// than when some stream is later read.
			env.setVariable(KeywordSymbols.CurrentDeclareLib, env.lookupVariable(KeywordSymbols.LibName)).forceAllSolutions();
			env.setVariable(KeywordSymbols.CurrentDeclareAlias, env.lookupVariable(KeywordSymbols.Alias)).forceAllSolutions();
			// The name is stored before the rename step, which overwrites SubHeader, so
			// CurrentDeclareName keeps the name as written in the header rather than the prefixed
			// one.
			StoreDeclareName(env, globals).forceAllSolutions();
			// notFactorized is TRUE exactly when FactorizeNativeDeclarations is FALSE;
			// RenameDeclareToNative runs only in that case, and otherwise the expression yields
			// TRUE, which is discarded.
			Flowable notFactorized = env.lookupVariable(KeywordSymbols.FactorizeNativeDeclarations).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			(notFactorized.getHead() == Globals.FALSE ? Globals.TRUE : RenameDeclareToNative(env, globals)).forceAllSolutions();
			// With GenerateCsharp FALSE, the result is DeclareType applied to the header resolved
			// through ResResult, the resolved library name, and the resolved alias. The alias is
			// spliced in as trailing elements, because crossAppend splices a list where crossCons
			// adds one item.
			return env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == Globals.FALSE ? env.lookupVariable(KeywordSymbols.DeclareType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.SubHeader).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.LibName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Alias).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals) : TranslateDeclareHeader(env, globals);
		}
		/// <summary>
		/// Resolves SubHeader through ResResult and looks only at the first result. If it has the
		/// method shape, the bindings from MatchMethod drive BuildDllImportMethod; any other shape
		/// is bound whole to XSymbol and returned as it is.
		/// </summary>
		public Flowable TranslateDeclareHeader(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.SubHeader).crossCons(Compound.nil), null, globals).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchMethod(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes Name, Type, Args and Mods visible to
				// BuildDllImportMethod through env.
				env = env.adjoin((Frame)r.getHead());
				return BuildDllImportMethod(env, globals);
			} else if((r = BindAnyExpression(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				return env.lookupVariable(KeywordSymbols.XSymbol);
			} else
				throw new OutOfTheLanguageException(SexpressionConstants.MatchCaseKeyword);
		}
		/// <summary>
		/// Matches any expression: the whole expression is bound to XSymbol and the extended frame
		/// is returned as a one-solution result.
		/// </summary>
		public Flowable BindAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Builds a method node whose attribute list holds a call built from DllImportName, and
		/// uses the Name, Type, Args and Mods bound by MatchMethod. It first registers the
		/// InteropServicesNamespaceName and SystemNamespaceName imports through AddImport, then
		/// defines DllFile and makes sure Mods contains a StaticType node. The attribute arguments
		/// come from DllFile, an optional entry point, CharSetName, SetLastErrorName and
		/// ExactSpellingName.
		/// </summary>
		public Flowable BuildDllImportMethod(Environment env, Globals globals)
		{
			Flowable r = env.lookupVariable(KeywordSymbols.AddImport);
			Compound arguments;
			// Each single-element argument list is created on first use and stored in a static
			// SexpressionConstants field, so later calls hand the same list object to apply.
			if(SexpressionConstants.CachedCompound27 != null)
				arguments = SexpressionConstants.CachedCompound27;
			else
			{
				arguments = new Compound(SexpressionConstants.InteropServicesNamespaceName, Compound.nil);
				SexpressionConstants.CachedCompound27 = arguments;
			}
			// AddImport is forced only for its side effect; its value is not used.
			r.apply(arguments, null, globals).forceAllSolutions();
			Flowable r2 = env.lookupVariable(KeywordSymbols.AddImport);
			Compound arguments1;
			if(SexpressionConstants.CachedCompound26 != null)
				arguments1 = SexpressionConstants.CachedCompound26;
			else
			{
				arguments1 = new Compound(SexpressionConstants.SystemNamespaceName, Compound.nil);
				SexpressionConstants.CachedCompound26 = arguments1;
			}
			r2.apply(arguments1, null, globals).forceAllSolutions();
			// DllFile has three cases. If LibName is not a string, it is LibName resolved through
			// ResResult. If it is a string without an extension recognised by
			// HasKnownLibraryExtension, DllExtension is appended with StringAppend. Otherwise
			// LibName is used unchanged; for example, a string ending in the four characters
			// tested by MatchOcxSuffix is kept as it is.
			env.defineVariable(KeywordSymbols.DllFile, env.lookupVariable(KeywordSymbols.StringQuery).apply(env.lookupVariable(KeywordSymbols.LibName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.LibName).crossCons(Compound.nil), null, globals) : HasKnownLibraryExtension(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.LibName).crossCons(SexpressionConstants.DllExtension.crossCons(Compound.nil)), null, globals) : env.lookupVariable(KeywordSymbols.LibName)).forceAllSolutions();
			// notStatic is TRUE when Mods does not already include a StaticType node; only then is
			// one appended to the end of Mods, so a method already marked static does not get it
			// twice.
			Flowable notStatic = env.lookupVariable(KeywordSymbols.SegmentIncludesQuery).apply(env.lookupVariable(KeywordSymbols.StaticType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Mods).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			(notStatic.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(KeywordSymbols.Mods, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Mods).crossAppend(env.lookupVariable(KeywordSymbols.StaticType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			Compound dllImportArgs;
			if(SexpressionConstants.CachedCompound25 != null)
				dllImportArgs = SexpressionConstants.CachedCompound25;
			else
			{
				dllImportArgs = new Compound(SexpressionConstants.DllImportName, Compound.nil);
				SexpressionConstants.CachedCompound25 = dllImportArgs;
			}
			Flowable dllImportId = env.lookupVariable(KeywordSymbols.IdType).apply(dllImportArgs, null, globals);
			// hasAlias is TRUE when the Alias segment is not empty.
			Flowable hasAlias = env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.Alias).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			Flowable entryPoint;
			// With an alias, the entry point is a one-element segment holding EntryPointName =
			// alias elements; without one it is an empty segment, so the attribute gets no
			// entry-point argument at all rather than an empty one.
			if(hasAlias.getHead() != Globals.FALSE)
			{
				Compound entryPointArgs;
				if(SexpressionConstants.CachedCompound24 != null)
					entryPointArgs = SexpressionConstants.CachedCompound24;
				else
				{
					entryPointArgs = new Compound(SexpressionConstants.EntryPointName, Compound.nil);
					SexpressionConstants.CachedCompound24 = entryPointArgs;
				}
				entryPoint = env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.EqualsType).apply(env.lookupVariable(KeywordSymbols.IdType).apply(entryPointArgs, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Alias).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			} else
				entryPoint = env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
			Compound charSetArgs;
			if(SexpressionConstants.CachedCompound23 != null)
				charSetArgs = SexpressionConstants.CachedCompound23;
			else
			{
				charSetArgs = new Compound(SexpressionConstants.CharSetName, Compound.nil);
				SexpressionConstants.CachedCompound23 = charSetArgs;
			}
			Flowable charSetId = env.lookupVariable(KeywordSymbols.IdType).apply(charSetArgs, null, globals);
			Compound charSetValueArgs;
			// This reads the same cached list as charSetArgs, so charSetValueId is also built from
			// CharSetName and forms the left side of the dotted value below.
			if(SexpressionConstants.CachedCompound23 != null)
				charSetValueArgs = SexpressionConstants.CachedCompound23;
			else
			{
				charSetValueArgs = new Compound(SexpressionConstants.CharSetName, Compound.nil);
				SexpressionConstants.CachedCompound23 = charSetValueArgs;
			}
			Flowable charSetValueId = env.lookupVariable(KeywordSymbols.IdType).apply(charSetValueArgs, null, globals);
			Compound ansiArgs;
			if(SexpressionConstants.CachedCompound22 != null)
				ansiArgs = SexpressionConstants.CachedCompound22;
			else
			{
				ansiArgs = new Compound(SexpressionConstants.AnsiCharSetName, Compound.nil);
				SexpressionConstants.CachedCompound22 = ansiArgs;
			}
			// charSet has the form CharSetName = CharSetName.AnsiCharSetName, built from
			// EqualsType over an identifier and a DotType pair.
			Flowable charSet = env.lookupVariable(KeywordSymbols.EqualsType).apply(charSetId.crossCons(env.lookupVariable(KeywordSymbols.DotType).apply(charSetValueId.crossCons(env.lookupVariable(KeywordSymbols.IdType).apply(ansiArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Compound setLastErrorArgs;
			if(SexpressionConstants.CachedCompound21 != null)
				setLastErrorArgs = SexpressionConstants.CachedCompound21;
			else
			{
				setLastErrorArgs = new Compound(SexpressionConstants.SetLastErrorName, Compound.nil);
				SexpressionConstants.CachedCompound21 = setLastErrorArgs;
			}
			// setLastError and exactSpelling each assign a TrueType node to their named
			// identifier.
			Flowable setLastError = env.lookupVariable(KeywordSymbols.EqualsType).apply(env.lookupVariable(KeywordSymbols.IdType).apply(setLastErrorArgs, null, globals).crossCons(env.lookupVariable(KeywordSymbols.TrueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Compound exactSpellingArgs;
			if(SexpressionConstants.CachedCompound20 != null)
				exactSpellingArgs = SexpressionConstants.CachedCompound20;
			else
			{
				exactSpellingArgs = new Compound(SexpressionConstants.ExactSpellingName, Compound.nil);
				SexpressionConstants.CachedCompound20 = exactSpellingArgs;
			}
			Flowable exactSpelling = env.lookupVariable(KeywordSymbols.EqualsType).apply(env.lookupVariable(KeywordSymbols.IdType).apply(exactSpellingArgs, null, globals).crossCons(env.lookupVariable(KeywordSymbols.TrueType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			// The argument order is DllFile, then the entry-point segment spliced in with zero or
			// one item, then charSet, setLastError and exactSpelling. An aliased declaration
			// therefore gets five arguments and an unaliased one four.
			Flowable parameters = env.lookupVariable(KeywordSymbols.ParamType).apply(env.lookupVariable(KeywordSymbols.DllFile).crossCons(entryPoint.crossAppend(charSet.crossCons(setLastError.crossCons(exactSpelling.crossCons(Compound.nil))))), null, globals);
			Flowable attributeCall = env.lookupVariable(KeywordSymbols.CallType).apply(dllImportId.crossCons(parameters.crossCons(Compound.nil)), null, globals);
			// The result is MethodType(attribute list, Name, Type, Args, Mods...), with Mods
			// spliced so that each modifier becomes its own element.
			return env.lookupVariable(KeywordSymbols.MethodType).apply(env.lookupVariable(KeywordSymbols.AttributeListType).apply(env.lookupVariable(KeywordSymbols.AttributeType).apply(attributeCall.crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(env.lookupVariable(KeywordSymbols.Type).crossCons(env.lookupVariable(KeywordSymbols.Args).crossCons(env.lookupVariable(KeywordSymbols.Mods).crossAppend(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Returns TRUE when the first value of LibName is a string ending in one of the four
		/// suffixes tried by MatchLibraryExtension, and FALSE otherwise, including when LibName is
		/// not a string.
		/// </summary>
		public Flowable HasKnownLibraryExtension(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.LibName).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchLibraryExtension(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			} else
			{
				r = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Tries MatchDllString first; MatchLibAlternative, MatchOcxAlternative and
		/// MatchDrvAlternative follow through a chain of promises with labels 21, 20 and 19, which
		/// call evaluates only when the interleaved stream needs more elements.
		/// </summary>
		public Flowable MatchLibraryExtension(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			r = MatchDllString(exp, cframe, env, globals);
			// __cframe is the caller's frame before any binding, so every alternative starts from
			// the same bindings.
			return r.interleave(new GenericPromise(this, 21, new object[]{exp, __cframe, env, globals}));
		}
		/// <summary>
		/// This alternative and the next two only delegate to their string matchers, so that each
		/// can be started from a promise label.
		/// </summary>
		public Flowable MatchDrvAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDrvString(exp, cframe, env, globals);
		}
		public Flowable MatchOcxAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOcxString(exp, cframe, env, globals);
		}
		public Flowable MatchLibAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLibString(exp, cframe, env, globals);
		}
		/// <summary>
		/// Only string atoms can match; their characters are turned into a list so that the segment
		/// matcher can walk them one by one.
		/// </summary>
		public Flowable MatchDrvString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchDrvChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchDrvChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDrvSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for a split of the character list into a prefix bound to M1 and a four-element
		/// tail checked by MatchDrvSuffix. The prefix starts empty and grows by one element per
		/// step through setEnd. At the first split that matches, the result is interleaved with a
		/// promise (label 18) that restarts the search one element later. Example: for a
		/// six-character string, offsets 0 and 1 fail the length test, offset 2 is compared, and on
		/// success M1 holds the first two characters.
		/// </summary>
		public Flowable MatchDrvSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			// sa is the object bound into the frame, so advancing its end also changes what M1
			// refers to in that frame.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.M1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchDrvSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise captures the current position and the caller's frame, so the
					// retry through call builds a fresh prefix segment instead of reusing sa.
					return r.interleave(new GenericPromise(this, 18, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// After the loop exp is empty, so this last attempt fails the length test and returns
			// the empty stream.
			return MatchDrvSuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly four elements remain and they equal DotCharAtom, DCharAtom,
		/// RCharAtom and VCharAtom in that order; the frame is returned unchanged because the tail
		/// binds nothing.
		/// </summary>
		public Flowable MatchDrvSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 4)
			{
				if(!exp.car.equalp(SexpressionConstants.DotCharAtom))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if(!exp.car.equalp(SexpressionConstants.DCharAtom))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						if(!exp.car.equalp(SexpressionConstants.RCharAtom))
							return KStream.theEmptyStream;
						else
						{
							exp = exp.cdr;
							if(!exp.car.equalp(SexpressionConstants.VCharAtom))
								return KStream.theEmptyStream;
							else
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchDrvString, feeding MatchOcxChars.
		/// </summary>
		public Flowable MatchOcxString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchOcxChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOcxChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOcxSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same search as MatchDrvSegment, with MatchOcxSuffix as the tail test and label 17 for
		/// the deferred retry.
		/// </summary>
		public Flowable MatchOcxSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.M1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchOcxSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 17, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchOcxSuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs exactly four remaining elements, equal to DotCharAtom, OCharAtom, CCharAtom and
		/// XCharAtom in order.
		/// </summary>
		public Flowable MatchOcxSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 4)
			{
				if(!exp.car.equalp(SexpressionConstants.DotCharAtom))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if(!exp.car.equalp(SexpressionConstants.OCharAtom))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						if(!exp.car.equalp(SexpressionConstants.CCharAtom))
							return KStream.theEmptyStream;
						else
						{
							exp = exp.cdr;
							if(!exp.car.equalp(SexpressionConstants.XCharAtom))
								return KStream.theEmptyStream;
							else
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchDrvString, feeding MatchLibChars.
		/// </summary>
		public Flowable MatchLibString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchLibChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchLibChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLibSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same search as MatchDrvSegment, with MatchLibSuffix as the tail test and label 16 for
		/// the deferred retry.
		/// </summary>
		public Flowable MatchLibSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.M1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchLibSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 16, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchLibSuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs exactly four remaining elements, equal to DotCharAtom, LCharAtom, ICharAtom and
		/// BCharAtom in order.
		/// </summary>
		public Flowable MatchLibSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 4)
			{
				if(!exp.car.equalp(SexpressionConstants.DotCharAtom))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if(!exp.car.equalp(SexpressionConstants.LCharAtom))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						if(!exp.car.equalp(SexpressionConstants.ICharAtom))
							return KStream.theEmptyStream;
						else
						{
							exp = exp.cdr;
							if(!exp.car.equalp(SexpressionConstants.BCharAtom))
								return KStream.theEmptyStream;
							else
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchDrvString, feeding MatchDllChars.
		/// </summary>
		public Flowable MatchDllString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchDllChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchDllChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDllSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same search as MatchDrvSegment, with MatchDllSuffix as the tail test and label 15 for
		/// the deferred retry.
		/// </summary>
		public Flowable MatchDllSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.M1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchDllSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 15, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchDllSuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs exactly four remaining elements: DotCharAtom, DCharAtom, then LCharAtom twice.
		/// </summary>
		public Flowable MatchDllSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 4)
			{
				if(!exp.car.equalp(SexpressionConstants.DotCharAtom))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if(!exp.car.equalp(SexpressionConstants.DCharAtom))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						if(!exp.car.equalp(SexpressionConstants.LCharAtom))
							return KStream.theEmptyStream;
						else
						{
							exp = exp.cdr;
							if(!exp.car.equalp(SexpressionConstants.LCharAtom))
								return KStream.theEmptyStream;
							else
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The functor check returns the node when its head is MethodType and null otherwise; only
		/// the parts after the functor are matched further.
		/// </summary>
		public Flowable MatchMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.MethodType)) != null)
				return MatchMethodParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first three method parts to Name, Type and Args in that order and the rest,
		/// possibly none, to Mods; fewer than three parts gives the empty stream.
		/// </summary>
		public Flowable MatchMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindModsSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindModsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Mods, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches SubHeader against VbSubDeclKey(S1..., Name, S2...), where Name is the first
		/// element that passes the RString type test, because the search tries the shortest S1
		/// first and only the first frame is used. On a match, that element is replaced by
		/// StringAppend(NativeName, Name); otherwise nothing changes and nil is returned. Example:
		/// if the first string element is "Beep", the new header holds NativeName joined with
		/// "Beep" in the same position.
		/// </summary>
		public Flowable RenameDeclareToNative(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.SubHeader).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchSubDeclaration(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				// crossAppend splices S1 and S2 back as separate elements around the renamed name.
				return env.setVariable(KeywordSymbols.SubHeader, env.lookupVariable(KeywordSymbols.VbSubDeclKey).apply(env.lookupVariable(KeywordSymbols.S1).crossAppend(env.lookupVariable(KeywordSymbols.StringAppend).apply(SexpressionConstants.NativeName.crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.S2).crossAppend(Compound.nil))), null, globals));
			} else
			{
				r = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchSubDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey)) != null)
				return MatchSubDeclarationParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSubDeclarationParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSubDeclarationSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Segment search with S1 as the growing prefix and MatchSubDeclarationName tried at each
		/// position; label 14 resumes one element further on.
		/// </summary>
		public Flowable MatchSubDeclarationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchSubDeclarationName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 14, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchSubDeclarationName(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at the split point must pass the RString type test; it becomes Name, and
		/// everything after it is bound to S2.
		/// </summary>
		public Flowable MatchSubDeclarationName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(AMHelper.isType(KeywordSymbols.RString, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindSubDeclarationRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSubDeclarationRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Sets CurrentDeclareName from the first RString element of a VbSubDeclKey header; when
		/// SubHeader has another shape, the variable is left as it was and nil is returned.
		/// </summary>
		public Flowable StoreDeclareName(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.SubHeader).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchDeclareNameHeader(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				return env.setVariable(KeywordSymbols.CurrentDeclareName, env.lookupVariable(KeywordSymbols.Name));
			} else
			{
				r = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchDeclareNameHeader(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey)) != null)
				return MatchDeclareNameParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchDeclareNameParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclareNameSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same search as MatchSubDeclarationSegment, resumed through label 13.
		/// </summary>
		public Flowable MatchDeclareNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchDeclareName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 13, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchDeclareName(exp, cframe, env, globals);
		}
		public Flowable MatchDeclareName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(AMHelper.isType(KeywordSymbols.RString, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindDeclareNameRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindDeclareNameRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Closure 2 accepts exactly one argument, which must be a MethodType node.
		/// </summary>
		public Flowable MatchByrefAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchByrefAnyMethod(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchByrefAnyMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.MethodType)) != null)
				return MatchByrefAnyMethodParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchByrefAnyMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchByrefAnyMethodSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the method parts with S1 as the prefix until a part is an ArgsType node containing
		/// a byref parameter of type any; label 11 resumes the search one part later.
		/// </summary>
		public Flowable MatchByrefAnyMethodSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchArgsHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 11, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchArgsHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must match an ArgsType node; for each frame produced, label 10 binds the parts
		/// after it to S2 through MatchMethodRest.
		/// </summary>
		public Flowable MatchArgsHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable hr = MatchArgsList(exp.car, cframe, env, globals);
				// By the time label 10 runs, the frame already holds S1, R1, ArgName and R2 from
				// the nested matches.
				return hr.flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}
		public Flowable MatchMethodRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindMethodRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindMethodRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchArgsList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ArgsType)) != null)
				return MatchArgsListParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArgsListParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Within the ArgsType node, R1 is the run of parameters before the first one that matches
		/// MatchVariable; label 9 resumes further along.
		/// </summary>
		public Flowable MatchArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.R1, sa));
			while(exp != Compound.nil)
			{
				if((r = MatchVariableHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, __cframe, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchVariableHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// For each frame from MatchVariable, label 8 binds the parameters after the matched one to
		/// R2.
		/// </summary>
		public Flowable MatchVariableHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable hr = MatchVariable(exp.car, cframe, env, globals);
				return hr.flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArgsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgsRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindArgsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.R2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A parameter matches only when it is VariableType(ByrefType(), ArgName, AnyType()); the
		/// first part is checked here, and label 7 continues with the name and type.
		/// </summary>
		public Flowable MatchVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VariableType)) != null)
				return MatchVariableParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchVariableParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable hr = MatchByref(exp.car, cframe, env, globals);
				// exp.cdr is what follows the byref marker, so ArgName is the second part of the
				// VariableType node.
				return hr.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The next part becomes ArgName, and exactly one more part must follow: an AnyType node
		/// with no arguments. Extra or missing parts give the empty stream.
		/// </summary>
		public Flowable MatchArgNameAndAnyType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ArgName, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAnyType(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// AnyType must carry no arguments; MatchEmptyAnyType rejects any that are present.
		/// </summary>
		public Flowable MatchAnyType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.AnyType)) != null)
				return MatchEmptyAnyType(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyAnyType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// ByrefType must also be empty; a ByrefType node with arguments does not match.
		/// </summary>
		public Flowable MatchByref(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ByrefType)) != null)
				return MatchEmptyByref(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyByref(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds the matched method with the byref marker dropped, as VariableType(ArgName,
		/// AnyType()) between R1 and R2 and inside S1 and S2, and passes it to the function bound
		/// to NoByrefAnyArgs. Example: args(variable(a, any()), variable(byref(), b, any())) leaves
		/// R1 holding the first parameter and R2 empty, giving args(variable(a, any()), variable(b,
		/// any())).
		/// </summary>
		public Flowable RemoveByrefAny(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.NoByrefAnyArgs).apply(env.lookupVariable(KeywordSymbols.MethodType).apply(env.lookupVariable(KeywordSymbols.S1).crossAppend(env.lookupVariable(KeywordSymbols.ArgsType).apply(env.lookupVariable(KeywordSymbols.R1).crossAppend(env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.ArgName).crossCons(env.lookupVariable(KeywordSymbols.AnyType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.R2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(KeywordSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Closure 1 takes exactly one argument and binds it to SubHeader; ReturnSubHeader then
		/// returns it unchanged.
		/// </summary>
		public Flowable MatchSubHeaderArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.SubHeader, exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		public Flowable ReturnSubHeader(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.SubHeader);
		}
		/// <summary>
		/// Closure 0 takes exactly one argument and binds it to Decls.
		/// </summary>
		public Flowable MatchDeclsArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Decls, exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 0. SingleType and AffectedObj start as nil and are set by
		/// ReadDeclaration only when Decls holds exactly one string-named definition; Suffix is the
		/// name GetDialogSuffix picks for SingleType. If any of the three is null, the result is
		/// FALSE. Otherwise the key from RemSuffix is looked up in the usage table under its own
		/// Suffix, then under OpenName, SaveName, FontName, ColorName and PrintName in turn.
		/// </summary>
		public Flowable CheckCommonDialogUsage(Environment env, Globals globals)
		{
			// Defining both variables first gives them a nil value even when ReadDeclaration does
			// not match, so the null checks below still work.
			env.defineVariable(KeywordSymbols.SingleType, Compound.nil).forceAllSolutions();
			env.defineVariable(KeywordSymbols.AffectedObj, Compound.nil).forceAllSolutions();
			ReadDeclaration(env, globals).forceAllSolutions();
			env.defineVariable(KeywordSymbols.Suffix, GetDialogSuffix(env, globals)).forceAllSolutions();
			if(env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.SingleType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				return Globals.FALSE;
			if(env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				return Globals.FALSE;
			if(env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				return Globals.FALSE;
			// A usage recorded under the object's own Suffix makes the result FALSE; HasUsageQuery
			// is taken from the UsageTable object through MUtils.the_sexecuting.
			if(MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				return Globals.FALSE;
			// Since Suffix is one of the five names and that check has just returned FALSE, a
			// non-FALSE answer from the chain can only come from a usage recorded under one of the
			// other dialog names.
			return MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(SexpressionConstants.OpenName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
		}
		/// <summary>
		/// Continuation after the OpenName check. A symbolic result means the condition did not
		/// reduce to a constant, and that is reported by throwing. FALSE moves on to the SaveName
		/// check through label 5; any other value is returned as the answer.
		/// </summary>
		public Flowable ContinueAfterOpenUsage(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
				return MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(SexpressionConstants.SaveName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			else
				return arg;
		}
		/// <summary>
		/// Same as ContinueAfterOpenUsage; FALSE moves on to the FontName check through label 4.
		/// </summary>
		public Flowable ContinueAfterSaveUsage(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
				return MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(SexpressionConstants.FontName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			else
				return arg;
		}
		/// <summary>
		/// FALSE moves on to the ColorName check through label 3.
		/// </summary>
		public Flowable ContinueAfterFontUsage(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
				return MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(SexpressionConstants.ColorName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			else
				return arg;
		}
		/// <summary>
		/// FALSE moves on to the PrintName check through label 2.
		/// </summary>
		public Flowable ContinueAfterColorUsage(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
				return MUtils.the_sexecuting(KeywordSymbols.HasUsageQuery, env.lookupVariable(KeywordSymbols.UsageTable)).apply(env.lookupVariable(KeywordSymbols.RemSuffix).apply(env.lookupVariable(KeywordSymbols.AffectedObj).crossCons(env.lookupVariable(KeywordSymbols.Suffix).crossCons(Compound.nil)), null, globals).crossCons(SexpressionConstants.PrintName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			else
				return arg;
		}
		/// <summary>
		/// Last step of the chain: after the constant check, the PrintName result is returned as it
		/// is.
		/// </summary>
		public Flowable ContinueAfterPrintUsage(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Maps SingleType to a dialog name by trying five ConstructorKey patterns in turn, each
		/// requiring exactly one argument equal to a dialog type name. The first match decides; an
		/// unmatched type gives nil, which the caller's null check turns into FALSE.
		/// </summary>
		public Flowable GetDialogSuffix(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.SingleType).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchOpenDialogConstructor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return SexpressionConstants.OpenName;
			} else if((r = MatchSaveDialogConstructor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return SexpressionConstants.SaveName;
			} else if((r = MatchFontDialogConstructor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return SexpressionConstants.FontName;
			} else if((r = MatchColorDialogConstructor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return SexpressionConstants.ColorName;
			} else if((r = MatchPrintDialogConstructor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return SexpressionConstants.PrintName;
			} else
			{
				r = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Each dialog constructor matcher checks the ConstructorKey functor and then a single
		/// argument equal to its type constant; the frame passes through unchanged.
		/// </summary>
		public Flowable MatchPrintDialogConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null)
				return MatchPrintDialogTypeArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPrintDialogTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.PrintDialogTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchColorDialogConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null)
				return MatchColorDialogTypeArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchColorDialogTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.ColorDialogTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFontDialogConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null)
				return MatchFontDialogTypeArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFontDialogTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.FontDialogTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSaveDialogConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null)
				return MatchSaveDialogTypeArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSaveDialogTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.SaveFileDialogTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOpenDialogConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ConstructorKey)) != null)
				return MatchOpenDialogTypeArg(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOpenDialogTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.OpenFileDialogTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches Decls as a segment holding a single DefKey node whose first part N is a string;
		/// on success SingleType and AffectedObj are set from it, otherwise nil is returned and
		/// both keep their earlier values.
		/// </summary>
		public Flowable ReadDeclaration(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.Decls).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if((r = MatchDeclsSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				return StoreDeclarationInfo(env, globals);
			} else
			{
				r = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// SingleType gets the definition's Type; AffectedObj is CurrentModuleName, DotStringAtom
		/// and N joined with StringAppend.
		/// </summary>
		public Flowable StoreDeclarationInfo(Environment env, Globals globals)
		{
			env.setVariable(KeywordSymbols.SingleType, env.lookupVariable(KeywordSymbols.Type)).forceAllSolutions();
			return env.setVariable(KeywordSymbols.AffectedObj, env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(SexpressionConstants.DotStringAtom.crossCons(env.lookupVariable(KeywordSymbols.N).crossCons(Compound.nil))), null, globals));
		}
		/// <summary>
		/// Decls must be a SegmentAtom, and its list value must have exactly one element.
		/// </summary>
		public Flowable MatchDeclsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchSingleDeclaration(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleDeclaration(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchDefinition(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefKey)) != null)
				return MatchDefinitionParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// N is bound first and then filtered by FilterStringName; for each surviving frame, label
		/// 1 binds Type and the Rest segment from the remaining parts.
		/// </summary>
		public Flowable MatchDefinitionParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable hr = FilterStringName(BindName(exp.car, cframe, env, globals), env, globals);
				return hr.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// At least one more part is needed for Type; the parts after it, possibly none, are bound
		/// to Rest.
		/// </summary>
		public Flowable MatchDefinitionType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindDefinitionRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindDefinitionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Keeps a match frame only when IsStringName, evaluated in the environment extended by
		/// that frame, is not FALSE. An empty test result drops the frame, and a single result is
		/// compared directly. A result with several values is mapped through label 0, which keeps
		/// the frame for each non-FALSE value and drops it for each FALSE one.
		/// </summary>
		public Flowable FilterStringName(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable r = null;
			// matchresult here is the frame returned by BindName, so it can be cast and adjoined
			// directly.
			r = IsStringName(env.adjoin((Frame)matchresult), globals);
			if(r == KStream.theEmptyStream)
			{
				r = KStream.theEmptyStream;
			} else if(r.isSingletonStream())
			{
				if(r != Globals.FALSE)
				{
					r = matchresult;
				} else
				{
					r = KStream.theEmptyStream;
				}
			} else
				r = r.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
			return r;
		}
		public Flowable IsStringName(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.StringQuery).apply(env.lookupVariable(KeywordSymbols.N).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.N, exp));
			return cframe;
		}
		/// <summary>
		/// Dispatch target for every GenericPromise and GenericInternalFunction created in this
		/// class. The label picks the step, state holds the arguments captured when the deferred
		/// step was made, and arg is the value being mapped. For labels 10, 8, 7 and 1, arg is the
		/// frame produced by the previous match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch(label)
			{
			case 22:
				// Labels 22 and 12 adjoin the frame to the closure's own env, keep it in the
				// static InternalFunction.addjoinresult, and then run the rule body with it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				r = TranslateDeclare(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Labels 21, 20 and 19 form the chain of library-extension alternatives, each carrying
			// the same four-item state forward.
			case 21:
				r = MatchLibAlternative((Sexp) state[0], (Frame) state[1],
					(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 20,
						new object[]{state[0], state[1], state[2], state[3]}));
				break;
			case 20:
				r = MatchOcxAlternative((Sexp) state[0], (Frame) state[1],
					(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 19,
						new object[]{state[0], state[1], state[2], state[3]}));
				break;
			case 19:
				r = MatchDrvAlternative((Sexp) state[0], (Frame) state[1],
					(Environment) state[2], (Globals) state[3]);
				break;
			// Labels 18 to 13, 11 and 9 resume a segment search one element past the position
			// saved in state[0], reusing the saved prefix start and the caller's frame.
			case 18:
				r = MatchDrvSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 17:
				r = MatchOcxSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 16:
				r = MatchLibSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 15:
				r = MatchDllSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 14:
				r = MatchSubDeclarationSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 13:
				r = MatchDeclareNameSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 12:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				r = RemoveByrefAny(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 11:
				r = MatchByrefAnyMethodSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 10:
				r = MatchMethodRest((Compound) state[0], (Frame) arg,
					(Environment) state[1], (Globals) state[2]);
				break;
			case 9:
				r = MatchArgsSegment(((Compound) state[0]).cdr, (Compound) state[1],
					(Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 8:
				r = MatchArgsRest((Compound) state[0], (Frame) arg,
					(Environment) state[1], (Globals) state[2]);
				break;
			case 7:
				r = MatchArgNameAndAnyType((Compound) state[0], (Frame) arg,
					(Environment) state[1], (Globals) state[2]);
				break;
			case 6:
				r = ContinueAfterOpenUsage(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 5:
				r = ContinueAfterSaveUsage(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 4:
				r = ContinueAfterFontUsage(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 3:
				r = ContinueAfterColorUsage(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 2:
				r = ContinueAfterPrintUsage(arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 1:
				r = MatchDefinitionType((Compound) state[0], (Frame) arg,
					(Environment) state[1], (Globals) state[2]);
				break;
			// Label 0 is the per-value filter of FilterStringName.
			case 0:
				if(arg != Globals.FALSE)
				{
					r = (Flowable)state[0];
				} else
				{
					return KStream.theEmptyStream;
				}
				break;
			default:
				break;
			}
			return r;
		}
		/// <summary>
		/// Selects which of the four rule bodies apply runs; it is set in the constructor and
		/// copied by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not used; only env is kept, through the base constructor.
		/// </summary>
		public DeclarationsClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args for the rule chosen by closureid. For closures 3 and 2, an exp equal to
		/// CallXOperator asks for every matching frame, and the body is mapped lazily over the
		/// stream through label 22 or 12. Any other exp runs the body once with the first frame.
		/// Closures 1 and 0 always use the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r = null, r2 = null;
			switch(closureid)
			{
			case 3:
				r2 = MatchDeclareArgs(args, env, globals);
				if(r2 != KStream.theEmptyStream)
				{
					if(exp != KeywordSymbols.CallXOperator)
					{
						r = TranslateDeclare(env.adjoin((Frame)r2.getHead()), globals);
					} else
						return r2.flatmap(new GenericInternalFunction(this, 22, new object[]{globals}));
				}
				break;
			case 2:
				r2 = MatchByrefAnyArgs(args, env, globals);
				if(r2 != KStream.theEmptyStream)
				{
					if(exp != KeywordSymbols.CallXOperator)
					{
						r = RemoveByrefAny(env.adjoin((Frame)r2.getHead()), globals);
					} else
						return r2.flatmap(new GenericInternalFunction(this, 12, new object[]{globals}));
				}
				break;
			case 1:
				r2 = MatchSubHeaderArg(args, env, globals);
				if(r2 != KStream.theEmptyStream)
				{
					r = ReturnSubHeader(env.adjoin((Frame)r2.getHead()), globals);
				}
				break;
			case 0:
				r2 = MatchDeclsArg(args, env, globals);
				if(r2 != KStream.theEmptyStream)
				{
					r = CheckCommonDialogUsage(env.adjoin((Frame)r2.getHead()), globals);
				}
				break;
			default:
				break;
			}
			// When the arguments do not match, CallXOperator gets the empty stream as a failure
			// signal, a symbol exp is returned as the result, and any other exp raises
			// OutOfTheLanguageException.
			if(r2 == KStream.theEmptyStream)
			{
				if(exp == KeywordSymbols.CallXOperator)
					return KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					return exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return r;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment; null is passed for
		/// globals because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DeclarationsClosure(closureid, env, null);
		}
	}
}
