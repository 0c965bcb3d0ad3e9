/*
 * Walks the type infos of a type library and turns fixed module names into declaration skeletons,
 * using one closure class whose closureid picks which of five bodies apply runs. Closure 0 takes
 * the library, defines Skeleton as its first type info, passes the type-info count and closure 1
 * to IterN, and then calls LoadAxSkeletons. Closure 1 runs closure 2 under TryCatch, with closure
 * 3 as the handler that reports failures. Closure 2 classifies Skeleton by type kind, processes it
 * and moves Skeleton on, so that binding is the shared cursor. Closure 4 compares the current
 * module name with fixed type names and emits member declarations.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Closure whose behaviour is chosen by closureid: 0 processes a type library, 1 runs one
	/// guarded step, 2 is that step's body, 3 is its error handler, and 4 emits skeletons for the
	/// current module. Deferred work created here returns through call with a label and its saved
	/// state.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. It is set only by the constructor, and getcopy keeps it, so
		/// a copied closure runs the same body in its new environment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Body of closure 4. It takes no bindings of its own and returns whatever the matching
		/// clause in EvaluateClauses yields.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		#region SpecialFormClosure
		/// <summary>
		/// Tries the clauses in a fixed order, and the first matcher that does not return
		/// KStream.theEmptyStream wins. Each matcher returns the frame it was given, here an empty
		/// one, so adjoining it adds a scope but binds nothing new. Two clauses accept several
		/// names: InterleaveBranchChoice accepts ResponseTypeName or SessionTypeName, and
		/// InterleaveAssertionBranch accepts four web-class names. The last clause,
		/// BindTerminalMarker, makes no comparison at all, and any module name that reaches it gets
		/// nil.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			// The module name is the first value of the CurrentModuleName binding. Every matcher
			// below compares it with equalp.
			Sexp module = env.lookupVariable(SymbolNames.CurrentModuleName).getHead();

			
			Flowable match = null;
			// Same value as the PairFrame.nil passed to the other matchers, held in a variable for
			// the interleaving matchers.
			Frame emptyFrame = PairFrame.nil;
			// Failure is detected by reference against the KStream.theEmptyStream sentinel, which
			// is what every matcher here returns when the name differs.
			if ((match = MatchBeginMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitDefineTrace(env, globals);
			} else if ((match = MatchDefineMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				// Builds one property-get skeleton as a six-element list: the empty-string atom,
				// FALSE, a Segment of modifiers (PublicType), the return type (StringType), the
				// member name (ItemName), and a Segment of parameters. The single parameter is
				// built by ArgType from OptionalType, ByValType, VariantType and VarName. Each
				// crossCons chain ending in Compound.nil forms one list, so
				// (a.crossCons(b.crossCons(nil))) is (a b).
				return env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.ItemName).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ArgType).apply(env.lookupVariable(SymbolNames.OptionalType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.ByValType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.VariantType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.VarName).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
				} else if ((match = InterleaveBranchChoice(module, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitFailTrace(env, globals);
			} else if ((match = MatchCutMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitCutTrace(env, globals);
			} else if ((match = InterleaveAssertionBranch(module, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				Flowable propGet = env.lookupVariable(SymbolNames.SkeletonEvalPropGet);
				StringAtom emptyName = ActiveXTypeAtoms.EmptyString;
				BooleanAtom falseFlag = Globals.FALSE;
				Flowable publicSegment = env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				Flowable typeDotType = env.lookupVariable(SymbolNames.TypeDotType);
				Flowable libraryIdType = env.lookupVariable(SymbolNames.IdType);
				// Created once and cached in ActiveXTypeAtoms.ReservedCompound5 on first use.
				// Later calls, including EmitCutTrace, reuse the same one-element list holding
				// AspTypeLibraryName.
				Compound libraryId = ActiveXTypeAtoms.ReservedCompound5 ?? (ActiveXTypeAtoms.ReservedCompound5 = new Compound(ActiveXTypeAtoms.AspTypeLibraryName, (Compound)Compound.nil));
				// IdType applied to that list yields the library part of the qualified type built
				// next.
				Flowable libraryType = libraryIdType.apply(libraryId, null, globals);
				Flowable classIdType = env.lookupVariable(SymbolNames.IdType);
				// Cached the same way in ReservedCompound3, as a one-element list holding
				// BrowserTypeName.
				Compound classId = ActiveXTypeAtoms.ReservedCompound3 ?? (ActiveXTypeAtoms.ReservedCompound3 = new Compound(ActiveXTypeAtoms.BrowserTypeName, (Compound)Compound.nil));
				// Emits a public, parameterless property-get named BrowserTypeName. Its return
				// type is the qualified TypeDotType of the library id and the class id built
				// above.
				return propGet.apply(((Sexp)emptyName).crossCons(((Sexp)falseFlag).crossCons(publicSegment.crossCons(typeDotType.apply(libraryType.crossCons(classIdType.apply(classId, (Flowable)null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)ActiveXTypeAtoms.BrowserTypeName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
				} else if ((match = MatchAssertionMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitAssertionTrace(env, globals);
			} else if ((match = MatchConditionalMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitConditionalTrace(env, globals);
			} else if ((match = MatchTerminalMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)match.getHead());
				return EmitTerminalTrace(env, globals);
			} else if ((match = BindTerminalMarker(module, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return Compound.nil;
			} else {
				throw new OutOfTheLanguageException(ActiveXTypeAtoms.MatchCaseFlag);
			}
			
		}
		/// <summary>
		/// Emits two public void sub skeletons through SkeletonEvalSubDecl: RemoveName with one
		/// ByVal String parameter ValueName, then RemoveAllName with an empty parameter Segment.
		/// The first result is forced here so it is evaluated before the second. The second is
		/// returned for the caller to consume.
		/// </summary>
		public Flowable EmitTerminalTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.RemoveName).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ArgType).apply(env.lookupVariable(SymbolNames.ByValType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.ValueName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.RemoveAllName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Catch-all matcher. Instead of testing expr, it binds Else to expr in cframe and returns
		/// the extended frame.
		/// </summary>
		public Flowable BindTerminalMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolNames.Else, expr));
			return cframe;
		}
		/// <summary>
		/// Matches only when expr equals VariantDictionaryTypeName. On a match it returns cframe
		/// unchanged, so the match adds no bindings.
		/// </summary>
		public Flowable MatchTerminalMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.VariantDictionaryTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Emits nine public, parameterless property-get skeletons in this order: AspCodeName,
		/// CategoryName, LineName, NumberName and SourceName as Long, and AspDescriptionName,
		/// ColumnName, DescriptionName and FileName as String. All but the last are forced
		/// immediately, one after another. The last is returned unforced.
		/// </summary>
		public Flowable EmitConditionalTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.AspCodeName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.AspDescriptionName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.CategoryName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.ColumnName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.DescriptionName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.FileName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.LineName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.NumberName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.SourceName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Matches only when expr equals AspErrorTypeName. It selects EmitConditionalTrace.
		/// </summary>
		public Flowable MatchConditionalMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.AspErrorTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Emits thirteen public, parameterless property-get skeletons. Most return BooleanType.
		/// MinorVersionName and MajorVersionName are Long, and BrowserName and VersionName are
		/// String. Each call before the last is forced in sequence, and the ActiveXControlsKey
		/// declaration is returned unforced.
		/// </summary>
		public Flowable EmitAssertionTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.JavaScriptKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.MinorVersionName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.LongType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.MajorVersionName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.BrowserName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.VersionName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.FramesKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.TablesKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.CookiesKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.BackgroundSoundsKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.VbScriptKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.JavaScriptKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.JavaAppletsKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.ActiveXControlsKey).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Matches only when expr equals BrowserTypeTypeName. It selects EmitAssertionTrace.
		/// </summary>
		public Flowable MatchAssertionMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.BrowserTypeTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Returns the WebClassInterfaceName match interleaved with a promise that holds label 9
		/// and the state (exp, savedFrame, env, globals). When that promise is forced, call unpacks
		/// the state in this order and tries the next name, chaining on to labels 8 and 7.
		/// EvaluateClauses only asks whether the combined stream is empty.
		/// </summary>
		public Flowable InterleaveAssertionBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable matches = null;
			matches = MatchVariableMarker(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise(this, 9, exp, savedFrame, env, globals));
		}
		/// <summary>
		/// Last name in the interleaved chain, reached through label 7. It matches
		/// WebClassDesignTypeName.
		/// </summary>
		public Flowable MatchRuleMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.WebClassDesignTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Reached through label 8. It matches WebClassTypeName.
		/// </summary>
		public Flowable MatchNegationMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.WebClassTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Reached through label 9. It matches DesignWebClassInterfaceName.
		/// </summary>
		public Flowable MatchLambdaMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.DesignWebClassInterfaceName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// First name tried by InterleaveAssertionBranch. It matches WebClassInterfaceName.
		/// </summary>
		public Flowable MatchVariableMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.WebClassInterfaceName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Emits three sub skeletons in order. ExecuteName takes one String parameter PathName and
		/// returns void. GetLastErrorName takes no parameters and returns the qualified type
		/// AspTypeLibraryName.AspErrorName. TransferName has the same shape as ExecuteName. The
		/// first two are forced here, and the third is returned.
		/// </summary>
		public Flowable EmitCutTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.ExecuteName).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ArgType).apply(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.PathName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			Flowable subDecl = env.lookupVariable(SymbolNames.SkeletonEvalSubDecl);
			StringAtom emptyName = ActiveXTypeAtoms.EmptyString;
			BooleanAtom falseFlag = Globals.FALSE;
			Flowable publicSegment = env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			Flowable typeDotType = env.lookupVariable(SymbolNames.TypeDotType);
			Flowable libraryIdType = env.lookupVariable(SymbolNames.IdType);
			Compound libraryId = ActiveXTypeAtoms.ReservedCompound5 ?? (ActiveXTypeAtoms.ReservedCompound5 = new Compound(ActiveXTypeAtoms.AspTypeLibraryName, (Compound)Compound.nil));
			Flowable libraryType = libraryIdType.apply(libraryId, null, globals);
			Flowable errorIdType = env.lookupVariable(SymbolNames.IdType);
			// Cached in ReservedCompound4 on first use, as a one-element list holding
			// AspErrorName.
			Compound errorId = ActiveXTypeAtoms.ReservedCompound4 ?? (ActiveXTypeAtoms.ReservedCompound4 = new Compound(ActiveXTypeAtoms.AspErrorName, (Compound)Compound.nil));
			subDecl.apply(((Sexp)emptyName).crossCons(((Sexp)falseFlag).crossCons(publicSegment.crossCons(typeDotType.apply(libraryType.crossCons(errorIdType.apply(errorId, (Flowable)null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)ActiveXTypeAtoms.GetLastErrorName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.TransferName).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ArgType).apply(env.lookupVariable(SymbolNames.StringType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.PathName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Matches only when expr equals ServerTypeName. It selects EmitCutTrace.
		/// </summary>
		public Flowable MatchCutMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.ServerTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Emits two public, parameterless property-get skeletons returning IntegerType: LcidName,
		/// which is forced, and CodePageName, which is returned.
		/// </summary>
		public Flowable EmitFailTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.IntegerType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.LcidName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalPropGet).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.IntegerType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.CodePageName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Interleaves the ResponseTypeName match with a promise for label 6, so SessionTypeName is
		/// tested only when the stream is pulled past the first result. The frame is saved before
		/// the call so the promise reuses the original one.
		/// </summary>
		public Flowable InterleaveBranchChoice(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable matches = null;
			matches = MatchChoiceMarker(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise(this, 6, exp, savedFrame, env, globals));
		}
		/// <summary>
		/// Reached through label 6. It matches SessionTypeName.
		/// </summary>
		public Flowable MatchFailMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.SessionTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Tried first by InterleaveBranchChoice. It matches ResponseTypeName.
		/// </summary>
		public Flowable MatchChoiceMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(ActiveXTypeAtoms.ResponseTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches only when expr equals RequestDictionaryTypeName. It selects the ItemName
		/// property-get clause.
		/// </summary>
		public Flowable MatchDefineMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.RequestDictionaryTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Emits two public void subs with no parameters: InitializeName, which is forced, then
		/// TerminateName, which is returned.
		/// </summary>
		public Flowable EmitDefineTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.InitializeName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.SkeletonEvalSubDecl).apply(((Sexp)ActiveXTypeAtoms.EmptyString).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.PublicType).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.VoidType).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)ActiveXTypeAtoms.TerminateName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Matches only when expr equals WebClassEventsTypeName. It is checked before any other
		/// name.
		/// </summary>
		public Flowable MatchBeginMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(ActiveXTypeAtoms.WebClassEventsTypeName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Argument pattern of closure 0. It accepts exactly one argument, meaning a non-nil list
		/// whose cdr is nil, and binds it as Typelib. For example, (lib) gives a frame with Typelib
		/// = lib, while () or (lib x) gives KStream.theEmptyStream, which sends apply to its
		/// fallback.
		/// </summary>
		public Flowable SplitFirstForm(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolNames.Typelib, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 0. Skeleton must be defined first, because each closure-2 step reads it
		/// and then replaces it with the next type info. The number of type infos and a new closure
		/// 1 are handed to IterN. LoadAxSkeletons is called for CurrentLibraryName only after all
		/// those steps are forced.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.Skeleton, env.lookupVariable(SymbolNames.VbTypelibGetFirstTypeInfo).apply(env.lookupVariable(SymbolNames.Typelib).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The closure 1 created here captures this environment, which holds Typelib and
			// Skeleton, so every step IterN runs sees the same cursor.
			env.lookupVariable(SymbolNames.IterN).apply(env.lookupVariable(SymbolNames.VbTypelibGetNumberOfTypeInfos).apply(env.lookupVariable(SymbolNames.Typelib).crossCons(Compound.nil), null, globals).crossCons(new SpecialFormClosure(1, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.LoadAxSkeletons).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Argument pattern of closure 1. It accepts exactly one argument and binds it as
		/// LoopIndex. Any other count gives KStream.theEmptyStream.
		/// </summary>
		public Flowable SplitLetForm(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolNames.LoopIndex, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. It passes TryCatch a body (closure 2) and a handler (closure 3), both
		/// capturing this environment. Given the apply patterns, the body must be called with no
		/// arguments and the handler with exactly two.
		/// </summary>
		public Flowable EvaluateLetBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.TryCatch).apply(new SpecialFormClosure(2, env, globals).crossCons(new SpecialFormClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument pattern of the handler, closure 3. It needs exactly two arguments and binds the
		/// first as ExceptionMessage and the second as StackTrace. For example, (m t) binds
		/// ExceptionMessage = m and StackTrace = t, while any other length gives
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable SplitPairForm(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2)) {
				frame = frame.addBinding(new Binding(SymbolNames.ExceptionMessage, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolNames.StackTrace, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Handler body. It forces a ReportErrorToConsole call with ProcessTypesErrorMessage and
		/// the current Typelib, then returns nil, so a failed step produces nil instead of
		/// propagating.
		/// </summary>
		public Flowable EmitCondTrace(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.ReportErrorToConsole).apply(((Sexp)ActiveXTypeAtoms.ProcessTypesErrorMessage).crossCons(env.lookupVariable(SymbolNames.Typelib).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Body of closure 2, one iteration. It defines SkeletonType and SkeletonName in this
		/// call's frame from the current Skeleton and picks a processor by kind. Kinds IntegerTwo
		/// to IntegerFive go to EvaluateConditionalChain, IntegerZero or IntegerEight to
		/// ProcessEnum, IntegerOne to ProcessTypeDecl, IntegerSix to ProcessVbAlias, and any other
		/// kind produces nil. It then optionally advances and moves Skeleton on.
		/// </summary>
		public Flowable EvaluateSequenceBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.SkeletonType, env.lookupVariable(SymbolNames.VbTypeInfoGetTypeKind).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.SkeletonName, env.lookupVariable(SymbolNames.VbTypeInfoKGetName).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Chained comparison: label 5 receives the IntegerTwo test result and, on FALSE, tests
			// IntegerThree through label 4, then IntegerFour through label 3, then IntegerFive
			// through label 2. For example, if SkeletonType equals IntegerFour, the tests against
			// Two and Three give FALSE, the Four test is non-false, and that value is passed back
			// through, so the head is not FALSE.
			Flowable isClassKind = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerTwo).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, env, globals));
			Flowable result = null;
			// Any head other than Globals.FALSE counts as true in these tests.
			if ((isClassKind.getHead() != Globals.FALSE)) {
				result = EvaluateConditionalChain(env, globals);
			} else {
				// Same chaining for IntegerZero, then IntegerEight through labels 1 and 0.
				Flowable isEnumKind = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerZero).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals));
				if ((isEnumKind.getHead() != Globals.FALSE)) {
					result = env.lookupVariable(SymbolNames.ProcessEnum).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(Compound.nil), null, globals);
				} else {
					if ((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerOne).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
						result = env.lookupVariable(SymbolNames.ProcessTypeDecl).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(Compound.nil), null, globals);
					} else {
						if ((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerSix).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
							result = env.lookupVariable(SymbolNames.ProcessVbAlias).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(Compound.nil), null, globals);
						} else {
							result = Compound.nil;
						}
					}
				}
			}
			// The chosen processor is forced before Skeleton moves on, so it works on the current
			// type info.
			result.forceAllSolutions();
			((env.lookupVariable(SymbolNames.BasicSkeletonsLoaded).getHead() == Globals.FALSE) ? Compound.nil : MUtils.the_sexecuting(SymbolNames.AdvanceFile, env.lookupVariable(SymbolNames.AdvanceControl)).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
			// setVariable updates the Skeleton binding defined by closure 0 instead of defining
			// one in this call's frame, so the next step reads the next type info. Its result is
			// the value returned by this body.
			return env.setVariable(SymbolNames.Skeleton, env.lookupVariable(SymbolNames.VbTypelibGetNextTypeInfo).apply(env.lookupVariable(SymbolNames.Typelib).crossCons(Compound.nil), null, globals));
		}
		/// <summary>
		/// Continuation for label 5. The condition must already be a constant: a symbolic value
		/// throws. FALSE moves on to the IntegerThree test, continued by label 4. Any other value
		/// is returned as is, so the first match short-circuits the rest.
		/// </summary>
		public Flowable ReduceAndCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				Flowable isEqual = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerThree).crossCons(Compound.nil)), null, globals);
				return isEqual.flatmap(new GenericInternalFunction(this, 4, env, globals));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for label 4. FALSE moves on to the IntegerFour test, continued by label 3.
		/// A non-false value passes through unchanged.
		/// </summary>
		public Flowable ReduceOrCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				Flowable isEqual = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerFour).crossCons(Compound.nil)), null, globals);
				return isEqual.flatmap(new GenericInternalFunction(this, 3, env, globals));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for label 3. FALSE moves on to the IntegerFive test, continued by label 2.
		/// A non-false value passes through unchanged.
		/// </summary>
		public Flowable ReduceNotCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				Flowable isEqual = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerFive).crossCons(Compound.nil)), null, globals);
				return isEqual.flatmap(new GenericInternalFunction(this, 2, env, globals));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for label 2, the end of the IntegerTwo to IntegerFive chain. It returns
		/// FALSE or the non-false value unchanged, after the same constant check.
		/// </summary>
		public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Handles kinds IntegerTwo to IntegerFive. Only when ProcessingActiveX is not FALSE and
		/// SkeletonType equals IntegerTwo does it record the qualified name as TRUE in
		/// ActiveXModulesTable through Puthash. That qualified name is CurrentLibraryName,
		/// DotSeparator and SkeletonName appended together. It then passes Skeleton and the same
		/// qualified name to ProcessAtxSkeleton and returns that result.
		/// </summary>
		public Flowable EvaluateConditionalChain(Environment env, Globals globals)
		{
			((((env.lookupVariable(SymbolNames.ProcessingActiveX).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerTwo).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(SymbolNames.Puthash).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(((Sexp)ActiveXTypeAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolNames.SkeletonName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.ActiveXModulesTable).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.ProcessAtxSkeleton).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(((Sexp)ActiveXTypeAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolNames.SkeletonName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation for label 1. FALSE moves on to the IntegerEight test, continued by label 0.
		/// A non-false value, meaning a match on IntegerZero, passes through unchanged.
		/// </summary>
		public Flowable ReduceFirstCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				Flowable isEqual = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.SkeletonType).crossCons(((Sexp)ActiveXTypeAtoms.IntegerEight).crossCons(Compound.nil)), null, globals);
				return isEqual.flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for label 0, the end of the IntegerZero/IntegerEight chain. It returns
		/// FALSE or the value unchanged, after the constant check.
		/// </summary>
		public Flowable ReduceConstantFalse(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Resumes deferred work by label. Labels 9 to 6 come from GenericPromise, with state
		/// (expr, frame, env, globals); 9 and 8 each interleave their match with the next label.
		/// Labels 5 to 0 come from GenericInternalFunction through flatmap, with state (env,
		/// globals) and the compared value as arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			switch (label) {
				case 9: return MatchLambdaMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, state[0], state[1], state[2], state[3]));
				case 8: return MatchNegationMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
				case 7: return MatchRuleMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 6: return MatchFailMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 5: return ReduceAndCondition(arg, (Environment)state[0], (Globals)state[1]);
				case 4: return ReduceOrCondition(arg, (Environment)state[0], (Globals)state[1]);
				case 3: return ReduceNotCondition(arg, (Environment)state[0], (Globals)state[1]);
				case 2: return ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
				case 1: return ReduceFirstCondition(arg, (Environment)state[0], (Globals)state[1]);
				case 0: return ReduceConstantFalse(arg, (Environment)state[0], (Globals)state[1]);
				default: break;
			}
			return null;
		}
		#endregion
		/// <summary>
		/// Binds the closure to env through the base ClosureAtom. The globals argument is not
		/// stored.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid and, on success, runs that body in env
		/// extended with the bound frame. Ids 0 and 1 need one argument, 2 and 4 need none, and 3
		/// needs two. An id outside 0 to 4 leaves both bindings and result null, so null is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid) {
				case 3 :
				bindings = SplitPairForm(args, (Environment)env, globals);
				if (bindings != KStream.theEmptyStream) {
					result = EmitCondTrace((Environment)env.adjoin((Frame)bindings.getHead()), globals);
				}break;
				case 2 :
				// Closures 2 and 4 take no arguments. Any argument makes the pattern fail.
				if ((args == Compound.nil)) {
					bindings = PairFrame.nil;
					result = EvaluateSequenceBody((Environment)env.adjoin((Frame)bindings.getHead()), globals);
				} else {
					bindings = KStream.theEmptyStream;
				}break;
				case 1 :
				bindings = SplitLetForm(args, (Environment)env, globals);
				if (bindings != KStream.theEmptyStream) {
					result = EvaluateLetBody((Environment)env.adjoin((Frame)bindings.getHead()), globals);
				}break;
				case 4 :
				if ((args == Compound.nil)) {
					bindings = PairFrame.nil;
					result = EvaluateBody((Environment)env.adjoin((Frame)bindings.getHead()), globals);
				} else {
					bindings = KStream.theEmptyStream;
				}break;
				case 0 :
				bindings = SplitFirstForm(args, (Environment)env, globals);
				if (bindings != KStream.theEmptyStream) {
					result = EvaluateDefinitionBody((Environment)env.adjoin((Frame)bindings.getHead()), globals);
				}break;
			}
			// When the arguments do not fit the pattern, the result depends on exp. If exp is the
			// CallXOperator symbol, the result is an empty stream. If exp is any other symbol, exp
			// itself is returned. Anything else throws OutOfTheLanguageException.
			if ((bindings == KStream.theEmptyStream)) {
				if ((exp == SymbolNames.CallXOperator)) {
					result = KStream.theEmptyStream;
				} else if ((exp is SymbolAtom)) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Same closureid bound to the given environment. Null is passed for globals because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure(closureid, (Environment)env, (Globals)null);
		}
	}
}
