/*
 * Implements a closure whose apply picks one of four pattern rules by closureid. Each rule binds
 * its argument list into a fresh frame, adjoins that frame to the captured environment and runs a
 * body. The bodies record type declarations in tables reached through environment variables such
 * as SymbolTableMap, AliasesTable and RenamingTable, and through the PpInfo functions. Rule 0
 * handles a declaration with element definitions and hands IterN a rule 1 closure over its own
 * environment, so each call of that closure can push a name/type pair onto the shared ElemsInfo.
 * Rule 2 derives a type name and keyword from a skeleton, and rule 3 registers a name/keyword pair
 * and its alias; when arguments fail to match, apply falls back on the expression it was given.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
	/// <summary>
	/// Serializable closure atom whose behaviour is selected only by closureid; the matched
	/// variables live in frames adjoined to the env inherited from ClosureAtom, and a copy keeps
	/// the id but takes whatever environment it is given.
	/// </summary>
	[Serializable]
	public class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 0 is the four-part declaration, 1 the per-element step, 2 the
		/// skeleton case and 3 the name/keyword pair.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the id and env are kept, which is why getcopy can pass null
		/// for it.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{ closureid = cid;
		}
		/// <summary>
		/// Each case first tries to bind args into a frame, and only a successful match has its
		/// head frame adjoined to env, so the body sees the bound symbols plus everything the
		/// captured environment already defines. The exp argument is used only when the match
		/// fails.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{ Flowable result = null;
			// Holds either a Frame from a match helper or KStream.theEmptyStream; reference
			// comparison with that shared instance is how success is told from failure.
			Flowable frame = null;
			switch (closureid)
			{
				case 0:
					frame = MatchFourTerms(args, env, globals);
					// Example: args (a b c d) binds IsRenames=a, IsAccess=b, TypeName=c, Elems=d
					// and runs ExecuteRule; three or five arguments give the empty stream and
					// reach the fallback below.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ExecuteRule(env.adjoin((frame.getHead()) as Frame), globals);
					break;
				case 1:
					// Rule 1 expects exactly one argument, which RunMatchProgram reads as
					// IndexSymbol.
					frame = MatchSingleVariable(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ApplyWithFrame(env.adjoin((frame.getHead()) as Frame), globals);
					break;
				case 2:
					// Rule 2 also needs exactly one argument, bound as Skeleton.
					frame = MatchSingleTerm(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = RunCompiledBody(env.adjoin((frame.getHead()) as Frame), globals);
					break;
				case 3:
					// Rule 3 needs exactly two arguments, bound as TypeName and TypeKeyword.
					frame = BindPair(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EvaluateBody(env.adjoin((frame.getHead()) as Frame), globals);
					break;
			}
			// Fallback on a failed match: the CallXOperator symbol yields the empty stream, any
			// other SymbolAtom is returned unchanged, and anything else raises
			// OutOfTheLanguageException carrying exp.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison against the catalogued symbol instance, tested before the
				// general SymbolAtom case.
				if ((object)exp == (object)SymbolCatalog.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule id but binds to the supplied environment; globals is passed as
		/// null since the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{ return new MatchClosure(closureid, env, null);
		}
		/// <summary>
		/// Binds by position: (n k) gives TypeName=n and TypeKeyword=k in a fresh frame built on
		/// PairFrame.nil. Any other length returns the empty stream, which makes apply use its
		/// fallback.
		/// </summary>
		public Flowable BindPair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 3. Order matters: TypeInfo must exist before AddGlobalType reads it, and
		/// the PutHash storing TypeKeyword under the module-qualified name must come before
		/// ResolveClause, which writes the same key again for two special names.
		/// </summary>
		public Flowable EvaluateBody( Environment env, Globals globals)
		{
			// Defines TypeInfo as an empty list so the setVariable on the next line has a binding
			// to update.
			env.defineVariable(SymbolCatalog.TypeInfo,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// TestHasSolution gives TRUE only when TypeKeyword is of type VbUserType; then
			// ResolveSegment looks the type up, otherwise TypeInfo becomes TypeDefinitionArrow
			// applied to no arguments.
			env.setVariable( SymbolCatalog.TypeInfo, ((TestHasSolution( env, globals).getHead()) == Globals.FALSE ?
			env.lookupVariable(SymbolCatalog.TypeDefinitionArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) :
			ResolveSegment( env, globals))).forceAllSolutions();
			// Registers TypeName in the table obtained through the_sexecuting on SymbolTableMap,
			// with TypeInfo and an empty Segment() as the other two arguments.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddGlobalType, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.TypeInfo).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// Stores TypeKeyword in AliasesTable under the key built by StringAppend from
			// CurrentModuleName, the constant z195445 and TypeName; PutHash takes key, table and
			// value in that order, as in the other PutHash calls here.
			env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AliasesTable).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// May overwrite the entry just written, so it must stay after the previous line.
			ResolveClause( env, globals).forceAllSolutions();
			// Result is nil unless ProcessingActiveX is set and IsToActiveX accepts TypeKeyword.
			// In that case, if GetTypeMapsAllSources already has something for the qualified name
			// (IsNull is FALSE), TRUE is returned and nothing is written; otherwise
			// PpInfoPutTypeMap records it. When RenamedActiveXName differs from z195383, options
			// and constructor both use RenamedActiveXName plus TypeName; when equal, options use
			// CurrentModuleName plus TypeName and the constructor uses ProjectName,
			// CurrentModuleName and TypeName.
			return ((((env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead()) == Globals.FALSE) ?
			Globals.FALSE :
			env.lookupVariable(SymbolCatalog.IsToActiveX).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead()) != Globals.FALSE ?
			((((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp) CachedConstants.z195383).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Globals.FALSE ?
			Globals.FALSE :
			Globals.TRUE).getHead()) != Globals.FALSE ?
			(env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetTypeMapsAllSources).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Globals.FALSE ?
			Globals.TRUE :
			env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply( env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply( env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)) :
			(env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetTypeMapsAllSources).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Globals.FALSE ?
			Globals.TRUE :
			env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply( env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply( env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))) :
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Picks the alias stored for the qualified type name: a TypeName equal to z195655 gets
		/// nil, one equal to z195933 gets LongMarker(), and any other name matches BindCollected,
		/// leaves AliasesTable untouched and returns nil.
		/// </summary>
		public Flowable ResolveClause( Environment env, Globals globals)
		{
			// Only the head of the TypeName value is compared, using equalp against the constants.
			Sexp typeName = env.lookupVariable(SymbolCatalog.TypeName).getHead();
			Flowable match;
			// MatchKeywordFirst and MatchKeywordSecond return the frame they were given (here
			// PairFrame.nil) on an equalp match and the empty stream otherwise, so the adjoin adds
			// no bindings.
			if ((match = MatchKeywordFirst(typeName, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			env = env.adjoin((match.getHead()) as Frame);
			return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AliasesTable).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			if ((match = MatchKeywordSecond(typeName, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			env = env.adjoin((match.getHead()) as Frame);
			return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AliasesTable).crossCons(env.lookupVariable(SymbolCatalog.LongMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// BindCollected returns the frame it builds, binding ElseKeyword to the name, so this
			// acts as the catch-all case.
			if ((match = BindCollected(typeName, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( CachedConstants.m95458);
		}
		/// <summary>
		/// Catch-all matcher: accepts any expression by binding it to ElseKeyword in cframe.
		/// </summary>
		public Flowable BindCollected(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ cframe = cframe.addBinding(new Binding(SymbolCatalog.ElseKeyword, expr));
			return cframe;
		}public Flowable MatchKeywordSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return expr.equalp( CachedConstants.z195933) ?
			cframe :
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}public Flowable MatchKeywordFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return expr.equalp( CachedConstants.z195655) ?
			cframe :
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a type check into the language's booleans: Globals.TRUE when MatchTypedExpr
		/// accepts the head of TypeKeyword, Globals.FALSE when it returns the empty stream.
		/// </summary>
		public Flowable TestHasSolution( Environment env, Globals globals)
		{ Sexp typeKeyword = env.lookupVariable(SymbolCatalog.TypeKeyword).getHead();
			if (MatchTypedExpr(typeKeyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Delegates to AMHelper.isType with VbUserType; on success the untouched cframe is
		/// returned.
		/// </summary>
		public Flowable MatchTypedExpr(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals) ?
			cframe :
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks the keyword's name up in LibraryTypes and, when the entry has the expected shape,
		/// returns its HashInfo part; otherwise falls back to TypeDefinitionArrow with no
		/// arguments, the same value EvaluateBody uses for non-user types.
		/// </summary>
		public Flowable ResolveSegment( Environment env, Globals globals)
		{
			// the_sexecuting(NameKeyword, TypeKeyword) supplies the key and LibraryTypes the
			// table; only the head of GetHash's result is matched.
			Sexp entry = env.lookupVariable(SymbolCatalog.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.NameKeyword, env.lookupVariable(SymbolCatalog.TypeKeyword)).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Flowable match;
			Flowable fallback;
			// Matches only a SegmentAtom holding exactly one element that
			// wfeFunctorCheckExpression accepts for EPair with two arguments, the second becoming
			// HashInfo. Example: a single EPair item with arguments c and h yields h; a two-item
			// segment or a non-segment value takes the fallback.
			if ((match = MatchSegmentAtom(entry, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			env = env.adjoin((match.getHead()) as Frame);
			return env.lookupVariable(SymbolCatalog.HashInfo);
			}
			fallback = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((fallback.getHead()) as Frame); 
			return env.lookupVariable(SymbolCatalog.TypeDefinitionArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// The as-cast yields null for anything that is not a SegmentAtom, which sends it to the
		/// empty stream.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return exp as SegmentAtom != null ? 
				MatchSingleSegment((exp as SegmentAtom).segmentValue(), cframe, env, globals) :
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rejects an empty segment and any segment with more than one element before checking the
		/// single element.
		/// </summary>
		public Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{ return ((exp == Compound.nil) ||
			(exp.cdr != Compound.nil)) ?
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream :
			MatchFunctorCall(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not acceptable for EPair; otherwise
		/// the result is treated as a Compound whose cdr is passed to BindTermPair.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  SymbolCatalog.EPair)) != null ?
			BindTermPair((exp as Compound). cdr, cframe, env, globals) :
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds two positional items to CompleteName and HashInfo; any other count returns the
		/// empty stream.
		/// </summary>
		public Flowable BindTermPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{ if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.HashInfo, exp.car));
				exp = exp.cdr;
				return cframe;
			} else
			{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument: an empty list and lists whose cdr is not nil fail.
		/// Example: (s) binds Skeleton=s; () and (s t) fall back.
		/// </summary>
		public Flowable MatchSingleTerm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
			(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{ frame = frame.addBinding(new Binding(SymbolCatalog.Skeleton, exp.car));
				return frame;
			} else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2: derives the type name and keyword from Skeleton and hands both to
		/// SkeletonEvalVbAlias, whose result becomes the closure's result.
		/// </summary>
		public Flowable RunCompiledBody( Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.TypeName, env.lookupVariable(SymbolCatalog.VbTypeInfoGetName).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Builds source text by wrapping VbTypeInfoGetAlias(Skeleton) between the constants
			// z195907 and z195909, reads it with ReadFromString and evaluates it with Eval in
			// env.optimize(), so TypeKeyword holds the evaluated value rather than the alias text.
			env.defineVariable(SymbolCatalog.TypeKeyword, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ReadFromString).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) CachedConstants.z195907).crossCons(env.lookupVariable(SymbolCatalog.VbTypeInfoGetAlias).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp) CachedConstants.z195909).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions(); 
			return env.lookupVariable(SymbolCatalog.SkeletonEvalVbAlias).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds four positional arguments in order IsRenames, IsAccess, TypeName, Elems;
		/// ExecuteRule and the rule 1 closures it creates read all four.
		/// </summary>
		public Flowable MatchFourTerms( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if (exp.Length() == 4)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.IsRenames, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.IsAccess, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Elems, exp.car));
				exp = exp.cdr;
				return frame;
			} else
			{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0. The three ProcessingTypeDecl variables are set on entry and reset at the
		/// end, so they hold this declaration's values only while the steps in between run; if any
		/// step throws, the reset is not reached.
		/// </summary>
		public Flowable ExecuteRule( Environment env, Globals globals)
		{
			env.setVariable( SymbolCatalog.ProcessingTypeDeclName, env.lookupVariable(SymbolCatalog.TypeName)).forceAllSolutions();
			env.setVariable( SymbolCatalog.ProcessingTypeDecl, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			env.setVariable( SymbolCatalog.ProcessingTypeDeclInitialization, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.HasFuncInitialize, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// TypeCompleteName is CurrentModuleName, z195445 and TypeName joined, and stays fixed
			// even if RewriteAndRecurse later renames TypeName. The next statement records a type
			// map for it only when IsRenames differs from z195383, using
			// StandardTypeOptions(IsRenames) and a constructor name of ProjectName, z195445 and
			// IsRenames; when equal it evaluates to nil.
			env.defineVariable(SymbolCatalog.TypeCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			((((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(((Sexp) CachedConstants.z195383).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Globals.FALSE ?
			Globals.FALSE :
			Globals.TRUE).getHead()) == Globals.FALSE ?
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil :
			env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply( env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply( env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			// NumElems is the count CVarDefsInfoGetNumVars reports for Elems; ElemsInfo then
			// starts as an empty Segment().
			env.defineVariable(SymbolCatalog.NumElems, env.lookupVariable(SymbolCatalog.CVarDefsInfoGetNumVars).apply(env.lookupVariable(SymbolCatalog.Elems).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ElemsInfo, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// The rule 1 closure captures this env, so NumElems, Elems, TypeName and ElemsInfo
			// defined above are visible to its calls, and its setVariable on ElemsInfo updates
			// this definition. IterN receives NumElems and the closure.
			env.lookupVariable(SymbolCatalog.IterN).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons( new MatchClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Runs after IterN so TypeDefinitionArrow receives the filled ElemsInfo as its
			// argument list via crossAppend, with IsAccess last. The following step runs
			// ApplyRewrite only when ProcessingActiveX is not FALSE, so the type is registered
			// here under its unrenamed TypeName.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddGlobalType, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.TypeDefinitionArrow).apply(env.lookupVariable(SymbolCatalog.ElemsInfo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead()) == Globals.FALSE) ?
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil :
			ApplyRewrite( env, globals)).forceAllSolutions();
			// Uses TypeCompleteName, which a rename in ApplyRewrite does not change, together with
			// HasFuncInitialize, defined as FALSE above.
			env.lookupVariable(SymbolCatalog.AddTypeDeclInfo).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.HasFuncInitialize).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Resets the flags set on entry; the result of the last setVariable is what rule 0
			// returns.
			env.setVariable( SymbolCatalog.ProcessingTypeDeclName, CachedConstants.z195383).forceAllSolutions();
			env.setVariable( SymbolCatalog.ProcessingTypeDecl, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			return env.setVariable( SymbolCatalog.ProcessingTypeDeclInitialization, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		/// <summary>
		/// Marks the module-qualified name in ActiveXModulesTable, computes ResultantTypeName, and
		/// records a type map whose options and constructor both use it.
		/// </summary>
		public Flowable ApplyRewrite( Environment env, Globals globals)
		{ env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.ActiveXModulesTable).crossCons(((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// ResultantTypeName starts as TypeName and is replaced in the next statement: when
			// PpInfoExistsEnumName is FALSE for TypeCompleteName, it becomes RenamedActiveXName,
			// z195445, TypeName if RenamedActiveXName differs from z195383, or ProjectName,
			// CurrentModuleName and TypeName joined if equal; when an enum name exists,
			// RewriteAndRecurse sets it.
			env.defineVariable(SymbolCatalog.ResultantTypeName, env.lookupVariable(SymbolCatalog.TypeName)).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.PpInfoExistsEnumName).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Globals.FALSE) ?
			((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp) CachedConstants.z195383).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) == Globals.FALSE) ?
				env.setVariable( SymbolCatalog.ResultantTypeName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)) :
			env.setVariable( SymbolCatalog.ResultantTypeName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)) :
			RewriteAndRecurse( env, globals)).forceAllSolutions();
			// Reads ResultantTypeName after the branch above, so the recorded map reflects
			// whichever naming rule applied.
			return env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply( env.lookupVariable(SymbolCatalog.ResultantTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.ResultantTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Renames TypeName through RenamingTable and builds ResultantTypeName from the enum class
		/// name that PpInfoGetTargetEnumClassName gives for TypeCompleteName.
		/// </summary>
		public Flowable RewriteAndRecurse( Environment env, Globals globals)
		{
			// GetRenamedName gets the qualified name, the current TypeName and
			// the_sexecuting(TypeDecl, RenamingTable); its result replaces TypeName in place, and
			// this must run before the next line, which reads TypeName.
			env.setVariable( SymbolCatalog.TypeName,  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable)).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeDecl, env.lookupVariable(SymbolCatalog.RenamingTable)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// Example: with enum class name E and renamed TypeName T2, the result is E, z195445
			// and T2 joined by StringAppend.
			return env.setVariable( SymbolCatalog.ResultantTypeName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.PpInfoGetTargetEnumClassName).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to IndexSymbol; any other count, including
		/// none, gives the empty stream.
		/// </summary>
		public Flowable MatchSingleVariable( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
			(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{ frame = frame.addBinding(new Binding(SymbolCatalog.IndexSymbol, exp.car));
				return frame;
			} else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Indirection only: the rule 1 body is RunMatchProgram.
		/// </summary>
		public Flowable ApplyWithFrame( Environment env, Globals globals)
		{ return RunMatchProgram(env, globals);
		}
		/// <summary>
		/// Per-element step of rule 0: fetches one variable from Elems, registers its qualified
		/// name in RenamingTable, adjusts its type and prepends a VarName/VarType pair to
		/// ElemsInfo. It reads TypeName, Elems and NumElems from the environment of the ExecuteRule
		/// call that created this closure.
		/// </summary>
		public Flowable RunMatchProgram( Environment env, Globals globals)
		{
			// The position passed to CVarDefsInfoGetVar is MinusSign of NumElems, IndexSymbol and
			// m95806, so it is counted back from the element count; with NumElems 5 and
			// IndexSymbol 1 it is 5 minus 1 minus m95806.
			env.defineVariable(SymbolCatalog.TheVar, env.lookupVariable(SymbolCatalog.CVarDefsInfoGetVar).apply(env.lookupVariable(SymbolCatalog.Elems).crossCons(env.lookupVariable(SymbolCatalog.MinusSign).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(((Sexp) CachedConstants.m95806).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.CVarInfoGetName).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// AddCsName is given the key CurrentModuleName, z195445, TypeName, z195445, VarName
			// joined, plus VarName. VarName is then read from TheVar again, so VarType and
			// ElemsInfo use the value CVarInfoGetName returns after this call.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddCsName, env.lookupVariable(SymbolCatalog.RenamingTable)).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Sexp) CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.setVariable( SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.CVarInfoGetName).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// VarType is CElemDescKType of the variable's type. In the next statement, when
			// IsToActiveX accepts TypeMarker(TypeName) and VarType equals BooleanMarker(), VarType
			// becomes IntegerMarker(); in every other case it evaluates to TRUE and VarType is
			// kept.
			env.defineVariable(SymbolCatalog.VarType, env.lookupVariable(SymbolCatalog.CElemDescKType).apply(env.lookupVariable(SymbolCatalog.CVarInfoGetVarType).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			((((env.lookupVariable(SymbolCatalog.IsToActiveX).apply(env.lookupVariable(SymbolCatalog.TypeMarker).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Globals.FALSE) ?
			Globals.FALSE :
			env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.VarType).crossCons(env.lookupVariable(SymbolCatalog.BooleanMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Globals.FALSE ?
			Zenletia.Kablok.Runtime.evaluator.Globals.TRUE :
				env.setVariable( SymbolCatalog.VarType, env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// Prepends EPair(VarName, VarType) to ElemsInfo via ConsSegment and stores it back
			// with setVariable, which is how each call's pair reaches ExecuteRule; that
			// setVariable result is this rule's return value.
			return env.setVariable( SymbolCatalog.ElemsInfo, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.VarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ElemsInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
	}
}
