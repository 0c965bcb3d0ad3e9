/*
 * Builds a segment holding a member's attribute list from values shared through env.
 * BuildMemberAttributes defines Result and Browsable, then ProcessAttributes matches Attrs and, on
 * a match, ProcessProcedureData splits the procedure data on semicolons and appends editor and
 * category attributes to Result. ApplyCategory tries the category matchers in a fixed order and
 * keeps the first that yields a frame. Each Match method returns either the caller's frame or the
 * empty stream, and some interleave a lazily evaluated alternative. Variables are defined before
 * the helpers that reassign them run, so the call order in BuildMemberAttributes matters.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade
{
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
	{
		public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			/// <summary>
			/// Starts Result as an empty segment and Browsable as a segment holding the Browsable
			/// attribute called with TRUE. Later steps reassign both with setVariable, so they must
			/// be defined first. The cached compound naming the attribute is built on first use and
			/// reused afterwards, including in the branch below.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMemberAttributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				((Sexp) env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(MigrationSymbols.Browsable, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound10) ? (VbUpgradeAtoms.CachedCompound10 = new Compound(VbUpgradeAtoms.BrowsableAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound10), null, globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
				// Every step here is forced at once, so its work is done before the next statement
				// reads env.
				ApplyPipelineAndStore(env, globals).forceAllSolutions();
				// Flatmaps the IsPrivate value through internal function 9 of this closure and
				// compares only the head with FALSE. Any other head rebuilds Browsable with FALSE
				// in place of TRUE.
				if (!(env.lookupVariable(MigrationSymbols.IsPrivate).flatmap(new GenericInternalFunction(this, 9, new object[] {env, globals})).getHead() == Globals.FALSE))
				{
					((Sexp) env.setVariable(MigrationSymbols.Browsable, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound10) ? (VbUpgradeAtoms.CachedCompound10 = new Compound(VbUpgradeAtoms.BrowsableAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound10), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
				}
				// May replace Result with a longer segment; if Attrs does not match, this step
				// leaves Result as it was.
				ProcessAttributes(env, globals).forceAllSolutions();
				// Browsable comes first, then the contents of Result, all wrapped in one attribute
				// list inside a segment.
				return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AttributeListKey).apply(env.lookupVariable(MigrationSymbols.Browsable).crossAppend(env.lookupVariable(MigrationSymbols.Result).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			/// <summary>
			/// Matches the head of Attrs from an empty frame and uses only the first matching
			/// frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAttributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Sexp attrs = env.lookupVariable(MigrationSymbols.Attrs).getHead();
				Flowable match;
				Frame frame = PairFrame.nil;
				if (!((match = MatchAttributes(attrs, frame, env, globals)) == KStream.theEmptyStream))
				{
					// Adjoining the match frame makes the pattern's bindings visible to
					// ProcessProcedureData.
					env = env.adjoin((Frame) match.getHead());
					return ProcessProcedureData(env, globals);
				}
				else
				{
					return Compound.nil;
				}
			}
			/// <summary>
			/// Browser and Appearance start as empty segments, so an attribute that is never set
			/// adds nothing to Result. Procdata is split on semicolons into SProcdata, and SEditor
			/// and SCategory start as nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessProcedureData(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				((Sexp) env.defineVariable(MigrationSymbols.Browser, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(MigrationSymbols.SProcdata, env.lookupVariable(MigrationSymbols.StringSplit).apply(VbUpgradeAtoms.Semicolon.crossCons(env.lookupVariable(MigrationSymbols.Procdata).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(MigrationSymbols.SEditor, Compound.nil)).forceAllSolutions();
				((Sexp) env.defineVariable(MigrationSymbols.SCategory, Compound.nil)).forceAllSolutions();
				// ApplyCategory reads SCategory and the test below reads SEditor, so both come
				// after this call.
				ExtractEditorAndCategory(env, globals).forceAllSolutions();
				ApplyCategory(env, globals).forceAllSolutions();
				Flowable result;
				if (!(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.SEditor).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
					result = Globals.FALSE;
				else
					result = Globals.TRUE;
				Flowable result2;
				// Short-circuit AND: the empty-string comparison runs only for a non-null editor.
				// result2 is TRUE only when SEditor is neither null nor equal to the empty string.
				if (!(result.getHead() == Globals.FALSE))
				{
					if (!(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.SEditor).crossCons(VbUpgradeAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE))
						result2 = Globals.FALSE;
					else
						result2 = Globals.TRUE;
				}
				else
					result2 = Globals.FALSE;
				// A usable editor sets Browser to the Editor attribute called with no arguments.
				if (!(result2.getHead() == Globals.FALSE))
				{
					((Sexp) env.setVariable(MigrationSymbols.Browser, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound7) ? (VbUpgradeAtoms.CachedCompound7 = new Compound(VbUpgradeAtoms.EditorAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound7), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
				}
				// Appends Browser and Appearance after the current Result. setVariable updates the
				// existing Result binding rather than defining a new one here.
				return ((Sexp) env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Result).crossAppend(env.lookupVariable(MigrationSymbols.Browser).crossAppend(env.lookupVariable(MigrationSymbols.Appearance).crossAppend(Compound.nil))), null, globals)));
			}
			/// <summary>
			/// Tries the matchers in the order Appearance, Behavior, Data, Default, Layout. The
			/// first non-empty stream picks the Category attribute's argument, and the later
			/// matchers are not tried. If none matches, Appearance keeps its empty segment and nil
			/// is returned.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCategory(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Sexp category = env.lookupVariable(MigrationSymbols.SCategory).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				if (!((match = MatchAppearanceCategory(category, frame, env, globals)) == KStream.theEmptyStream))
				{
					// Each branch adjoins its own match frame before it builds the attribute.
					env = env.adjoin((Frame) match.getHead());
					return env.setVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound8) ? (VbUpgradeAtoms.CachedCompound8 = new Compound(VbUpgradeAtoms.CategoryAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound8), null, globals).crossCons(VbUpgradeAtoms.AppearanceCategory.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
				}
				else
				{
					if (!((match = MatchBehaviorCategory(category, frame, env, globals)) == KStream.theEmptyStream))
					{
						env = env.adjoin((Frame) match.getHead());
						return env.setVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound8) ? (VbUpgradeAtoms.CachedCompound8 = new Compound(VbUpgradeAtoms.CategoryAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound8), null, globals).crossCons(VbUpgradeAtoms.BehaviorCategory.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
					}
					else
					{
						if (!((match = MatchDataCategory(category, frame, env, globals)) == KStream.theEmptyStream))
						{
							env = env.adjoin((Frame) match.getHead());
							return env.setVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound8) ? (VbUpgradeAtoms.CachedCompound8 = new Compound(VbUpgradeAtoms.CategoryAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound8), null, globals).crossCons(VbUpgradeAtoms.DataCategory.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
						}
						else
						{
							// This branch passes the DefaultKeyword atom as the category argument.
							if (!((match = MatchDefaultCategory(category, frame, env, globals)) == KStream.theEmptyStream))
							{
								env = env.adjoin((Frame) match.getHead());
								return env.setVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound8) ? (VbUpgradeAtoms.CachedCompound8 = new Compound(VbUpgradeAtoms.CategoryAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound8), null, globals).crossCons(VbUpgradeAtoms.DefaultKeyword.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
							}
							else
							{
								// For example, a category equal to PositionKeyword reaches this
								// branch only if no earlier matcher accepted it, and it then
								// yields LayoutCategory.
								if (!((match = MatchLayoutCategory(category, frame, env, globals)) == KStream.theEmptyStream))
								{
									env = env.adjoin((Frame) match.getHead());
									return env.setVariable(MigrationSymbols.Appearance, env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(((null == VbUpgradeAtoms.CachedCompound8) ? (VbUpgradeAtoms.CachedCompound8 = new Compound(VbUpgradeAtoms.CategoryAttributeName, Compound.nil)) : VbUpgradeAtoms.CachedCompound8), null, globals).crossCons(VbUpgradeAtoms.LayoutCategory.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
								}
								else
								{
									return Compound.nil;
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Succeeds on the Position keyword, or through the alternatives held in promise 16,
			/// which captures the same expression, frame, env and globals. The promise defers that
			/// branch until the interleaved stream needs it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLayoutCategory(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame frame = cframe;
				Flowable matches = null;
				matches = MatchPositionKeyword(exp, cframe, env, globals);
				return matches.interleave(new GenericPromise(this, 16, new object[] {exp, frame, env, globals}));
			}
			/// <summary>
			/// Literal match: an expression equal to the Scale keyword returns the caller's frame
			/// unchanged, because a literal binds nothing. Anything else returns the empty stream,
			/// which callers treat as failure.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScaleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(VbUpgradeAtoms.ScaleKeyword))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Same literal test against the Position keyword; MatchLayoutCategory tries it first.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPositionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(VbUpgradeAtoms.PositionKeyword))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Interleaves MatchDefaultAlternative with the alternatives deferred in promise 15.
			/// ApplyCategory only checks whether the result is empty and takes its first frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultCategory(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame frame = cframe;
				Flowable matches = null;
				matches = MatchDefaultAlternative(exp, cframe, env, globals);
				return matches.interleave(new GenericPromise(this, 15, new object[] {exp, frame, env, globals}));
			}
			/// <summary>
			/// Literal test against the Text category atom: returns the caller's frame on a match,
			/// otherwise the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTextCategory(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(VbUpgradeAtoms.TextCategory))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
		}
	}
}
