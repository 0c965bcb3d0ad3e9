/*
 * Rule closures that work on declaration s-expressions held in the closure's Environment: the id
 * given to the constructor picks which of five rule bodies apply runs. Each body reads and writes
 * shared variables such as NameSymbol, Modifiers, TypeName, Params and IsBody, plus tables reached
 * through RenamingTable, PropertiesTable, SymbolTableEntries and InterfacesManager. Two bodies
 * build and register a declaration, one tests a one-parameter argument pattern, one rewrites a
 * single RenamesToMarker entry and one sets NameSymbol. Pattern matching is done by chains of
 * small methods, each returning either a Frame of bindings or KStream.theEmptyStream for no match.
 * When a step yields several frames, matching resumes through GenericInternalFunction or
 * GenericPromise objects whose integer label is dispatched by call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures25 {
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid: apply maps ids 0 to 4 to rule
	/// bodies, and call resumes lazy matches for labels 0 to 16. Any other closureid leaves both
	/// match and result null in apply, so apply returns null without reaching its fallback.
	/// </summary>
	[Serializable()]
	public class RuleClosure3 : ClosureAtom {
		/// <summary>
		/// Closure 4 body, run with no arguments. It first defines CompleteName as StringAppend of
		/// CurrentModuleName, DotSeparator and NameSymbol. Under GenerateCsharp, when
		/// CheckGoalSucceeds finds no VbAccessModifier among the modifiers,
		/// AddPublicModifierIfNotPresent replaces Modifiers. A TypeName equal to VoidMarker() then
		/// becomes VariantMarker(). Each conditional step has the form test-is-FALSE ? TRUE :
		/// action, so the action runs only for a non-FALSE head. The nested ternary on
		/// GenerateCsharp acts as a short-circuit AND, so CheckGoalSucceeds is never called when
		/// GenerateCsharp is FALSE.
		/// </summary>
		public Flowable RunMainBody(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolRegistry.CompleteName,env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)(InteropAtoms.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals))).forceAllSolutions();
			((((env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead()==(Globals.FALSE)) ? (Flowable)Globals.FALSE : CheckGoalSucceeds(env,globals)).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.AddPublicModifierIfNotPresent).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			((env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.VoidMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : env.setVariable(SymbolRegistry.TypeName,env.lookupVariable(SymbolRegistry.VariantMarker).apply((Compound)Compound.nil,(Flowable)null,globals))).forceAllSolutions();
			// TranslatingProp and, next, TranslatingPropGet stay TRUE until the two resets just
			// before the return. Every call made while the rename, modifier changes, custom
			// mapping and Result are worked out therefore sees both set.
			env.setVariable(SymbolRegistry.TranslatingProp,(Flowable)Globals.TRUE).forceAllSolutions();
			// Next, if NameSymbol does not equal GenerateCasesensitiveValueString(), AddRename on
			// RenamingTable is given that generated value. A later statement calls
			// RemoveLastRename under the same comparison, re-evaluated on the then-current
			// NameSymbol, so an entry added here is in the table while Result is built.
			env.setVariable(SymbolRegistry.TranslatingPropGet,(Flowable)Globals.TRUE).forceAllSolutions();
			((env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()!=(Globals.FALSE)) ? (Flowable)Globals.TRUE : MUtils.the_sexecuting(SymbolRegistry.AddRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).forceAllSolutions();
			// Modifiers is replaced by SegmentMinus of Modifiers and Segment(StaticMarker()).
			// Next, under GenerateCsharp, a Modifiers segment that IsEmptySegment accepts is
			// replaced by Segment(PublicMarker()). CustomMapInfo is then defined as nil. When
			// CachedEwiResult is null, ProcessPendingGoal may rewrite TypeName, Modifiers and
			// NameSymbol. Only after that is Result built, as ArrowRes of SubDeclMarker over
			// RenamesQuery spliced, Modifiers spliced, TypeName, NameSymbol, ArgListMarker(Params)
			// and IsBody spliced.
			env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.StaticMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
			((((env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead()==(Globals.FALSE)) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.CustomMapInfo,(Flowable)Compound.nil)).forceAllSolutions();
			((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : ProcessPendingGoal(env,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.Result,env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossAppend((Flowable)Compound.nil)))))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			((env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()!=(Globals.FALSE)) ? (Flowable)Globals.TRUE : MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply((Compound)Compound.nil,(Flowable)null,globals)).forceAllSolutions();
			// The flags are cleared in the reverse order of setting, after Result and the rename
			// removal are done.
			env.setVariable(SymbolRegistry.TranslatingPropGet,(Flowable)Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolRegistry.TranslatingProp,(Flowable)Globals.FALSE).forceAllSolutions();
			// Result was defined in this body's adjoined environment, so the lookup returns the
			// ArrowRes form built above.
			return env.lookupVariable(SymbolRegistry.Result);
		}
		/// <summary>
		/// Runs only when CachedEwiResult is null. There are three outcomes for the custom
		/// mapping of CompleteName. If it is null, nothing changes and TRUE is returned. If it is a
		/// segment, it is cached into CachedEwiResult and the declaration is left as is. Any other
		/// value is applied by ApplyRuleBody.
		/// </summary>
		public Flowable ProcessPendingGoal(Environment env,Globals globals) {
			// CustomMapInfo, defined as nil in RunMainBody, is overwritten with
			// ApplyCustomMappingToProperty of CompleteName. The lookup therefore uses the
			// module-qualified name computed before any mapping changes NameSymbol.
			env.setVariable(SymbolRegistry.CustomMapInfo,env.lookupVariable(SymbolRegistry.ApplyCustomMappingToProperty).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).forceAllSolutions();
			// IsNull is tested first, so a null mapping returns TRUE without calling IsSegment.
			// The segment branch returns the setVariable result, which RunMainBody forces and
			// discards.
			return (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=(Globals.FALSE)) ? (Flowable)Globals.TRUE : ((env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? ApplyRuleBody(env,globals) : env.setVariable(SymbolRegistry.CachedEwiResult,env.lookupVariable(SymbolRegistry.CustomMapInfo)));
		}
		/// <summary>
		/// Copies fields of CustomMapInfo, read through the_sexecuting with NewTargetType,
		/// NewVisibility and NewMethodName, into the declaration. TypeName is replaced unless
		/// NewTargetType is an empty segment. Modifiers is replaced only when NewVisibility is
		/// neither null nor an empty segment; the &amp;&amp; skips the empty-segment test for a
		/// null value. Worked case: a mapping with an empty NewTargetType and a null NewVisibility
		/// leaves TypeName and Modifiers unchanged and changes only NameSymbol.
		/// </summary>
		public Flowable ApplyRuleBody(Environment env,Globals globals) {
			((env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=(Globals.FALSE)) ? (Flowable)Globals.TRUE : env.setVariable(SymbolRegistry.TypeName,MUtils.the_sexecuting(SymbolRegistry.NewTargetType,env.lookupVariable(SymbolRegistry.CustomMapInfo)))).forceAllSolutions();
			(((env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) && (env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE))) ? env.setVariable(SymbolRegistry.Modifiers,MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo))) : (Flowable)Globals.TRUE).forceAllSolutions();
			// NameSymbol is set with no test, so every mapping that reaches this method replaces
			// the name. CompleteName, computed earlier, keeps the module-qualified old name.
			return env.setVariable(SymbolRegistry.NameSymbol,MUtils.the_sexecuting(SymbolRegistry.NewMethodName,env.lookupVariable(SymbolRegistry.CustomMapInfo)));
		}
		/// <summary>
		/// Returns TRUE when the head of Modifiers is a SegmentAtom none of whose elements is of
		/// type VbAccessModifier, and FALSE otherwise. Worked cases: an empty segment gives TRUE,
		/// since MatchSequence skips its loop and MatchEndOfList sees nil. A segment whose second
		/// element is an access modifier gives FALSE. A non-segment head gives FALSE from
		/// MatchSegmentExpression.
		/// </summary>
		public Flowable CheckGoalSucceeds(Environment env,Globals globals) {
			Sexp modifiers;
			Flowable match = null;
			Frame frame;
			// Only the head of the Modifiers stream is matched. Matching starts from PairFrame.nil
			// because this pattern adds no bindings; only whether a match exists is used.
			modifiers = (env.lookupVariable(SymbolRegistry.Modifiers)).getHead();
			frame = PairFrame.nil;
			if (( (match = (MatchSegmentExpression(modifiers,frame,env,globals))) != (KStream.theEmptyStream))) {
				return Globals.TRUE;
			}
			else {
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Unwraps a SegmentAtom into its element list; any other value fails with the empty
		/// stream.
		/// </summary>
		public Flowable MatchSegmentExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (exp is SegmentAtom) {
				return MatchCompoundFrame((((SegmentAtom)(exp))).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchCompoundFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Walks the list element by element, threading frame through MatchElement. A singleton
		/// result continues the loop. A stream of several frames is handed to flatmap with label
		/// 16, which calls back here for each frame. The first failing element ends the walk
		/// through MatchEndOfList, which fails because exp is not nil at that point. A fully
		/// consumed list succeeds with cframe.
		/// </summary>
		public Flowable MatchSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable match = null;
			Frame frame;
			frame = cframe;
			while(( exp != (Compound.nil))) {
				match = MatchElement(exp.car,frame,env,globals);
				if ( (match != (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if ( match.isSingletonStream() ) {
						frame = (Frame)(match.getHead());
					}
					else {
						// exp has already advanced to its cdr, so each resumed call starts at the
						// element after the one just matched.
						return match.flatmap(new GenericInternalFunction(this, 16, new object[] {exp,iseg,env,globals}));
					}
				}
				else {
					return MatchEndOfList(exp,cframe,env,globals);
				}
			}
			return MatchEndOfList(exp,cframe,env,globals);
		}
		/// <summary>
		/// Inverts MatchTypedElement: an element that is a VbAccessModifier fails, and any other
		/// element matches with cframe unchanged, so no bindings are ever added.
		/// </summary>
		public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( MatchTypedElement(exp,cframe,env,globals) != (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, returning the frame the walk started with.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (( exp == (Compound.nil))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The type test is AMHelper.isType against VbAccessModifier; a non-member fails.
		/// </summary>
		public Flowable MatchTypedElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (!(AMHelper.isType((SymbolRegistry.VbAccessModifier),exp,env,globals))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Closure 2 body, run with no arguments. After defining CompleteName, it marks it
		/// IsPropWithoutLet in PropertiesTable unless HashMultiElemIncludes already finds
		/// IsPropWithLet, IsVariable or IsConstant for it. Labels 10, 9 and 8 chain the three
		/// lookups, so each later one runs only when the earlier gave FALSE. ExtendsUsercontrol
		/// comes from PropExtendsUsercontrol of NameSymbol and Modifiers; when it is non-FALSE,
		/// DefineAccumulator rewrites RenamesQuery. RenamedName starts as NameSymbol, Context is
		/// the Properties of RenamingTable, and ExtensibilityRename starts as nil.
		/// </summary>
		public Flowable ProcessLetRule(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolRegistry.CompleteName,env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)(InteropAtoms.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals))).forceAllSolutions();
			(((env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsPropWithLet).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).flatmap(new GenericInternalFunction(this, 10, new object[] {env,globals}))).getHead()!=(Globals.FALSE)) ? (Flowable)Compound.nil : env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropWithoutLet).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.ExtendsUsercontrol,env.lookupVariable(SymbolRegistry.PropExtendsUsercontrol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
			(((env.lookupVariable(SymbolRegistry.ExtendsUsercontrol)).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : DefineAccumulator(env,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.RenamedName,env.lookupVariable(SymbolRegistry.NameSymbol))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.Context,MUtils.the_sexecuting(SymbolRegistry.Properties,env.lookupVariable(SymbolRegistry.RenamingTable)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.ExtensibilityRename,(Flowable)Compound.nil)).forceAllSolutions();
			// ExpandBindings always sets ExtensibilityRename. It also sets RenamedName when
			// NameSymbol splits at an underscore into an implemented class and a member name. It
			// runs before the GetRenamedName step below, which reads RenamedName.
			ExpandBindings(env,globals).forceAllSolutions();
			env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.MakePropName).apply(((Sexp)(InteropAtoms.GetKeyword)).crossCons(env.lookupVariable(SymbolRegistry.RenamedName).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossAppend((Flowable)Compound.nil)))))),(Flowable)null,globals).forceAllSolutions();
			// RenamedName is replaced by what GetRenamedName returns, called with no arguments,
			// for a SubDeclMarker form of RenamesQuery, TypeName, the current RenamedName and
			// ArgListMarker(Params). Next, when ExtendsUsercontrol is FALSE and
			// IsKeywordInConflictInContext holds for the result, RenamedUpperSuffix is appended
			// with StringAppend.
			env.setVariable(SymbolRegistry.RenamedName,MUtils.the_sexecuting(SymbolRegistry.GetRenamedName,env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals)).apply((Compound)Compound.nil,(Flowable)null,globals)).forceAllSolutions();
			((((env.lookupVariable(SymbolRegistry.ExtendsUsercontrol).getHead()!=(Globals.FALSE)) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolRegistry.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolRegistry.RenamedName).crossCons((Flowable)Compound.nil),(Flowable)null,globals)).getHead()==(Globals.FALSE)) ? (Flowable)Globals.TRUE : env.setVariable(SymbolRegistry.RenamedName,env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(((Sexp)(InteropAtoms.RenamedUpperSuffix)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
			// AddRenaming on RenamingTable receives Context, the module-qualified name rebuilt
			// here from CurrentModuleName and NameSymbol, RenamedName, nil and
			// ExtensibilityRename, in that order.
			MUtils.the_sexecuting(SymbolRegistry.AddRenaming,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)(InteropAtoms.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons((Flowable)Compound.nil))))),(Flowable)null,globals).forceAllSolutions();
			// CustommapsPropsRenaming gets the unqualified and the qualified name, together with
			// the same Context and ExtensibilityRename passed to AddRenaming.
			env.lookupVariable(SymbolRegistry.CustommapsPropsRenaming).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals).forceAllSolutions();
			// CompleteName is marked IsPropWithGet in PropertiesTable. Next, CheckStartSymbol may
			// find TypeName to be a TypeMarker of one of three color names while GetMapAllSources
			// is null for the qualified name. In that case GenerateOleColorMapping is called with
			// module, name, RenamedName, TypeExtendsVbcontrolextender(module) and an Epair of
			// CondForOverrideProp(module, name, TypeName, access level).
			env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropWithGet).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			(((CheckStartSymbol(env,globals)).getHead()!=(Globals.FALSE)) ? ((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.GetMapAllSources).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)(InteropAtoms.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? (Flowable)Compound.nil : env.lookupVariable(SymbolRegistry.GenerateOleColorMapping).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(env.lookupVariable(SymbolRegistry.TypeExtendsVbcontrolextender).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.CondForOverrideProp).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil))))),(Flowable)null,globals).crossCons((Flowable)Compound.nil))))),(Flowable)null,globals)) : (Flowable)Globals.TRUE).forceAllSolutions();
			// StoreAccessModifier records GetAccessLevel(Modifiers) for the module and unqualified
			// name. The same GetAccessLevel value is what CondForOverrideProp received in the
			// color mapping step.
			MUtils.the_sexecuting(SymbolRegistry.StoreAccessModifier,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			// Self is passed to AddDeclsToInterfaceInfo on InterfacesManager. Next, when IsDefault
			// is a non-empty segment and GetDefaultPropAllSources is null for the module, Puthash
			// is called with CurrentModuleName, DefaultProperties and NameSymbol.
			MUtils.the_sexecuting(SymbolRegistry.AddDeclsToInterfaceInfo,env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.Self).crossCons((Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			((env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.IsDefault).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? ((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? (Flowable)Compound.nil : env.lookupVariable(SymbolRegistry.Puthash).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.DefaultProperties).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)) : (Flowable)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.TypeResult,((((env.lookupVariable(SymbolRegistry.ProcessingActivex).getHead()!=(Globals.FALSE)) && (env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)(InteropAtoms.ValueName)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()!=(Globals.FALSE)) && (env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.IsDefault).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==(Globals.FALSE))) ? env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.VariantMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals) : (Flowable)Globals.FALSE).getHead()==(Globals.FALSE)) ? env.lookupVariable(SymbolRegistry.TypeName) : env.lookupVariable(SymbolRegistry.AmbiguousScalarMarker).apply((Compound)Compound.nil,(Flowable)null,globals))).forceAllSolutions();
			(((env.lookupVariable(SymbolRegistry.ProcessingActivex)).getHead()==(Globals.FALSE)) ? (Flowable)Compound.nil : RecordExpansion(env,globals)).forceAllSolutions();
			// TypeResult, defined just above, is TypeName except in one case. While
			// ProcessingActivex holds, for a name equal to ValueName with a non-empty IsDefault
			// and a TypeName equal to VariantMarker(), it becomes AmbiguousScalarMarker().
			// RecordExpansion may then rewrite it, again only under ProcessingActivex. The
			// closure's result is this AddGlobalVar call, given the name,
			// FunTypeMarker(TypeResult, Params), Modifiers, TRUE and PublicMarker().
			return MUtils.the_sexecuting(SymbolRegistry.AddGlobalVar,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.FunTypeMarker).apply(env.lookupVariable(SymbolRegistry.TypeResult).crossCons(env.lookupVariable(SymbolRegistry.Params).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(((Sexp)(Globals.TRUE)).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil))))),(Flowable)null,globals);
		}
		/// <summary>
		/// Runs only while ProcessingActivex is non-FALSE. It defines VariantActivex as
		/// VariantMarker() and calls its SetInActivexLib member with a one-element list holding
		/// TRUE. ChangeElement then replaces VariantMarker() by VariantActivex in both Params and
		/// TypeResult, so the AddGlobalVar call that follows receives the changed values.
		/// </summary>
		public Flowable RecordExpansion(Environment env,Globals globals) {
			Flowable activexSetter;
			Compound activexArgs;
			((Sexp)env.defineVariable(SymbolRegistry.VariantActivex,env.lookupVariable(SymbolRegistry.VariantMarker).apply((Compound)Compound.nil,(Flowable)null,globals))).forceAllSolutions();
			activexSetter = MUtils.the_sexecuting(SymbolRegistry.SetInActivexLib,env.lookupVariable(SymbolRegistry.VariantActivex));
			// The one-element list (TRUE) is built on first use and stored in the static
			// InteropAtoms.CachedCompound5. Later calls from any RuleClosure3 reuse that same
			// Compound.
			if (InteropAtoms.CachedCompound5 != null) {
				activexArgs = InteropAtoms.CachedCompound5;
			}
			else {
				activexArgs = new Compound((Sexp)Globals.TRUE,(Compound)Compound.nil);
				InteropAtoms.CachedCompound5 = activexArgs;
			}
			activexSetter.apply(activexArgs,(Flowable)null,globals).forceAllSolutions();
			env.setVariable(SymbolRegistry.Params,env.lookupVariable(SymbolRegistry.ChangeElement).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(env.lookupVariable(SymbolRegistry.VariantMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.VariantActivex).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)).forceAllSolutions();
			return env.setVariable(SymbolRegistry.TypeResult,env.lookupVariable(SymbolRegistry.ChangeElement).apply(env.lookupVariable(SymbolRegistry.TypeResult).crossCons(env.lookupVariable(SymbolRegistry.VariantMarker).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.VariantActivex).crossCons((Flowable)Compound.nil))),(Flowable)null,globals));
		}
		/// <summary>
		/// Returns TRUE when the head of TypeName is a TypeMarker form whose single argument is
		/// equalp to SystemColorConstantsName, ColorConstantsName or OleColorName, and FALSE
		/// otherwise. Only the existence of a match matters; the frame is dropped.
		/// </summary>
		public Flowable CheckStartSymbol(Environment env,Globals globals) {
			Sexp typeName;
			Flowable match = null;
			Frame frame;
			typeName = (env.lookupVariable(SymbolRegistry.TypeName)).getHead();
			frame = PairFrame.nil;
			if (( (match = (MatchWfeFunctor(typeName,frame,env,globals))) != (KStream.theEmptyStream))) {
				return Globals.TRUE;
			}
			else {
				return Globals.FALSE;
			}
		}
		public Flowable MatchWfeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// wfeFunctorCheckExpression gives null for a form not headed by TypeMarker; otherwise
			// the result is cast to Compound and its cdr is the argument list.
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.TypeMarker))) != null)) {
				return MatchSingleElement((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			Sexp element;
			// Rejects an empty or multi-element argument list, so a TypeMarker with two arguments
			// fails even if the first one is a color name.
			if (( ( exp == (Compound.nil) ) || ( exp.cdr != (Compound.nil) ) )) {
				return KStream.theEmptyStream;
			}
			element = exp.car;
			return MatchWithPromise(element,cframe,env,globals);
		}
		/// <summary>
		/// Tries SystemColorConstantsName first. The label 15 promise then tests ColorConstantsName
		/// and chains label 14 for OleColorName. interleave keeps the later tests lazy, and
		/// originalFrame is the frame each promise restarts from.
		/// </summary>
		public Flowable MatchWithPromise(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Frame originalFrame = cframe;
			Flowable match = null;
			match = MatchThirdLiteral(exp,cframe,env,globals);
			return match.interleave(new GenericPromise(this, 15, new object[] {exp,originalFrame,env,globals}));
		}
		/// <summary>
		/// Each literal test returns cframe unchanged on equalp, so the three tests differ only in
		/// the constant they compare against.
		/// </summary>
		public Flowable MatchFirstLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (!(((exp).equalp((Sexp)InteropAtoms.OleColorName)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (!(((exp).equalp((Sexp)InteropAtoms.ColorConstantsName)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchThirdLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (!(((exp).equalp((Sexp)InteropAtoms.SystemColorConstantsName)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Splits NameSymbol, which must be a StringAtom, at an underscore into TheClass (the
		/// characters before it) and TheName (the characters after). MatchCharSegment produces
		/// every split point lazily. flatmap with label 13 keeps only splits for which
		/// IsImplementedClass on InterfacesManager is non-FALSE for StringType(TheClass), and the
		/// first surviving frame is adjoined before FinishSequence runs. Worked case: "IFoo_Bar"
		/// gives TheClass "IFoo" and TheName "Bar", and an implemented IFoo makes RenamedName
		/// "Bar". With no underscore, a non-string name or no implemented class, only
		/// ExtensibilityRename is set, from Context, NameSymbol and Modifiers.
		/// </summary>
		public Flowable ExpandBindings(Environment env,Globals globals) {
			Sexp name;
			Flowable match = null;
			Frame frame;
			Flowable candidates;
			name = (env.lookupVariable(SymbolRegistry.NameSymbol)).getHead();
			frame = PairFrame.nil;
			candidates = MatchStringExpression(name,frame,env,globals);
			// Only the head frame of the filtered stream is adjoined, so later surviving splits
			// are not used.
			if (( (match = candidates.flatmap(new GenericInternalFunction(this, 13, new object[] {env,globals}))) != (KStream.theEmptyStream))) {
				env = env.adjoin((Frame)(match.getHead()));
				return FinishSequence(env,globals);
			}
			else {
				match = PairFrame.nil;
				env = env.adjoin((Frame)(match.getHead()));
				return env.setVariable(SymbolRegistry.ExtensibilityRename,env.lookupVariable(SymbolRegistry.ExtensibilityRemaning).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil))),(Flowable)null,globals));
			}
		}
		/// <summary>
		/// When StringType(TheClass) equals CurrentModuleName, ExtensibilityRemaning receives
		/// StringType(TheName) in place of NameSymbol; otherwise it gets the full NameSymbol. In
		/// both cases RenamedName becomes StringType(TheName), for example "Bar" for "IFoo_Bar".
		/// </summary>
		public Flowable FinishSequence(Environment env,Globals globals) {
			((env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.TheClass).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? env.setVariable(SymbolRegistry.ExtensibilityRename,env.lookupVariable(SymbolRegistry.ExtensibilityRemaning).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)) : env.setVariable(SymbolRegistry.ExtensibilityRename,env.lookupVariable(SymbolRegistry.ExtensibilityRemaning).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.TheName).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Flowable)Compound.nil))),(Flowable)null,globals))).forceAllSolutions();
			return env.setVariable(SymbolRegistry.RenamedName,env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.TheName).crossAppend((Flowable)Compound.nil),(Flowable)null,globals));
		}
		/// <summary>
		/// Filter test used by label 13: it asks InterfacesManager whether StringType(TheClass) is
		/// an implemented class, in the environment extended with the candidate split.
		/// </summary>
		public Flowable ExecuteSequence(Environment env,Globals globals) {
			return MUtils.the_sexecuting(SymbolRegistry.IsImplementedClass,env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.TheClass).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}
		public Flowable MatchStringExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchStringAtom(exp,cframe,env,globals);
		}
		public Flowable MatchStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Only string atoms are split, and they are matched as the character list that
			// toCharList returns.
			if (exp is StringAtom) {
				return MatchCharList((((StringAtom)(exp))).toCharList(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchCharList(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchCharSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// prefix is a SegmentAtom from iseg up to exp and is bound as TheClass before the loop.
		/// setEnd then grows it in place, so the bound value always covers the characters skipped
		/// so far. At the first underscore the match is returned interleaved with a label 11
		/// promise that resumes one character past that underscore with originalFrame, so later
		/// underscores yield further splits. For "A_B_C" the splits are (A, B_C) and, lazily, (A_B,
		/// C). A leading underscore gives an empty TheClass.
		/// </summary>
		public Flowable MatchCharSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame originalFrame;
			Flowable match = null;
			SegmentAtom prefix;
			originalFrame = cframe;
			prefix = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.TheClass,(Flowable)prefix));
			while(( exp != (Compound.nil))) {
				match = MatchBeforeSeparator(exp,cframe,env,globals);
				if ( (match != (KStream.theEmptyStream))) {
					return match.interleave(new GenericPromise(this, 11, new object[] {exp,iseg,originalFrame,env,globals}));
				}
				exp = exp.cdr;
				prefix.setEnd(exp);
			}
			// When the loop ends without finding an underscore, this call receives nil and fails,
			// so the method returns the empty stream.
			return MatchBeforeSeparator(exp,cframe,env,globals);
		}
		public Flowable MatchBeforeSeparator(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Fails for nil or a non-underscore head; otherwise the underscore is skipped and the
			// remaining characters are bound.
			if (!( ( exp == (Compound.nil) ) || ( ! (exp.car.equalp((Sexp)InteropAtoms.UnderscoreChar)) ) )) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// TheName is the segment from exp to the end of the list, possibly empty for a
			// trailing underscore.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.TheName,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// MapSegment maps a new closure 3 over RenamesQuery, and the mapped segment is stored back
		/// into RenamesQuery through RenamesModified. The new closure captures this env, so each
		/// element is handled as RenameTo in an environment adjoined to it. Each single-argument
		/// RenamesToMarker entry gains a TRUE second argument; other elements are returned
		/// unchanged.
		/// </summary>
		public Flowable DefineAccumulator(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolRegistry.RenamesModified,env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure3(3, env, globals).crossCons(env.lookupVariable(SymbolRegistry.RenamesQuery).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
			return env.setVariable(SymbolRegistry.RenamesQuery,env.lookupVariable(SymbolRegistry.RenamesModified));
		}
		/// <summary>
		/// Closure 3 argument binder: exactly one argument is bound as RenameTo in a new frame.
		/// Zero or two arguments give the empty stream, which sends apply to its fallback.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals) {
			Frame frame = PairFrame.nil;
			if (!( ( exp == (Compound.nil) ) || ( exp.cdr != (Compound.nil) ) )) {
				frame = frame.addBinding(new Binding(SymbolRegistry.RenameTo,(Flowable)(exp.car)));
				return frame;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable EvaluateAdjoinedFrame(Environment env,Globals globals) {
			return MatchDefinitionSpec(env,globals);
		}
		/// <summary>
		/// Only a RenamesToMarker form with exactly one argument is rewritten, for example
		/// RenamesToMarker(id) to RenamesToMarker(id, TRUE). RenamesToMarker(id, TRUE) itself has
		/// two arguments and is returned unchanged, so mapping twice adds no second TRUE.
		/// </summary>
		public Flowable MatchDefinitionSpec(Environment env,Globals globals) {
			Sexp definition;
			Flowable match = null;
			Frame frame;
			definition = (env.lookupVariable(SymbolRegistry.RenameTo)).getHead();
			frame = PairFrame.nil;
			if (( (match = (MatchDefinitionFunctor(definition,frame,env,globals))) != (KStream.theEmptyStream))) {
				env = env.adjoin((Frame)(match.getHead()));
				return env.lookupVariable(SymbolRegistry.RenamesToMarker).apply(env.lookupVariable(SymbolRegistry.RenameToId).crossCons(((Sexp)(Globals.TRUE)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
			}
			else {
				match = PairFrame.nil;
				env = env.adjoin((Frame)(match.getHead()));
				return env.lookupVariable(SymbolRegistry.RenameTo);
			}
		}
		public Flowable MatchDefinitionFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.RenamesToMarker))) != null)) {
				return BindDefinitionName((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable BindDefinitionName(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( ( exp == (Compound.nil) ) || ( exp.cdr != (Compound.nil) ) )) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.RenameToId,(Flowable)(exp.car)));
				return cframe;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// First step of the label 10, 9, 8 chain that forms the OR in ProcessLetRule. A symbolic
		/// value throws UnknownErrorException, so the lookups must yield constants. A non-FALSE
		/// value ends the chain with that value. FALSE moves on to HashMultiElemIncludes for
		/// IsVariable, whose results go to label 9.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals) {
			if (( arg.symbolicP() )) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsVariable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).flatmap(new GenericInternalFunction(this, 9, new object[] {env,globals}));
			}
			return arg;
		}
		/// <summary>
		/// Second step: on FALSE it checks IsConstant for CompleteName and passes each result to
		/// label 8.
		/// </summary>
		public Flowable ReduceConditionAlternative(Sexp arg,Environment env,Globals globals) {
			if (( arg.symbolicP() )) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsConstant).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).flatmap(new GenericInternalFunction(this, 8, new object[] {env,globals}));
			}
			return arg;
		}
		/// <summary>
		/// Last step: it passes FALSE and any other constant through, so the chain yields FALSE
		/// only when all three lookups gave FALSE.
		/// </summary>
		public Flowable ReduceConditionFalse(Sexp arg,Environment env,Globals globals) {
			if (( arg.symbolicP() )) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Closure 1 body. It yields FALSE unless SegmentLength of Params equals
		/// InteropAtoms.OneAtom under EqualSign; only then is the stored argument information
		/// examined.
		/// </summary>
		public Flowable CheckPredicateTrue(Environment env,Globals globals) {
			return (env.lookupVariable(SymbolRegistry.EqualSign).apply(env.lookupVariable(SymbolRegistry.SegmentLength).apply(env.lookupVariable(SymbolRegistry.Params).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)(InteropAtoms.OneAtom)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()==(Globals.FALSE)) ? (Flowable)Globals.FALSE : EvaluateGuardedMatch(env,globals);
		}
		/// <summary>
		/// Fetches GetArgumentsInfo for the module-qualified name and tries two patterns in turn.
		/// The first is a segment whose first element is ArgMarker(OptionalMarker()..., type, name,
		/// default...), with a string name. On that match the result is TRUE unless
		/// PreprocessIsVarModifiedInBody reports the argument as modified in IsBody. The second,
		/// tried only if the first fails, is a one-element segment holding
		/// ArgMarker(OptionalMarker()..., ByvalMarker(), type, name, default...), which gives TRUE
		/// with no body check. Anything else gives FALSE.
		/// </summary>
		public Flowable EvaluateGuardedMatch(Environment env,Globals globals) {
			Sexp argumentsInfo;
			Flowable match = null;
			Frame frame;
			argumentsInfo = MUtils.the_sexecuting(SymbolRegistry.GetArgumentsInfo,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)(InteropAtoms.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead();
			frame = PairFrame.nil;
			if (( (match = (MatchSegmentValue(argumentsInfo,frame,env,globals))) != (KStream.theEmptyStream))) {
				env = env.adjoin((Frame)(match.getHead()));
				// PreprocessIsVarModifiedInBody receives ArgName, FALSE, FALSE and IsBody, and a
				// non-FALSE answer is turned into FALSE.
				return ((env.lookupVariable(SymbolRegistry.PreprocessIsVarModifiedInBody).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(((Sexp)(Globals.FALSE)).crossCons(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals).getHead()!=(Globals.FALSE)) ? Globals.FALSE : Globals.TRUE);
			}
			else {
				if (( (match = (MatchSegmentAlternative(argumentsInfo,frame,env,globals))) != (KStream.theEmptyStream))) {
					return Globals.TRUE;
				}
				else {
					return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Entry to the alternative pattern: the value must be a SegmentAtom, and
		/// MatchSingleSegment then requires exactly one element.
		/// </summary>
		public Flowable MatchSegmentAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( exp is SegmentAtom )) {
				return MatchSingleSegment((((SegmentAtom)(exp))).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSingleSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( ( exp == (Compound.nil) ) || ( exp.cdr != (Compound.nil) ) )) {
				return MatchFunctorSegment(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchFunctorSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgMarker))) != null)) {
				return MatchFunctorBody((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchFunctorBody(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchCollectedSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes leading OptionalMarker() terms and binds them as Opt. options starts empty at
		/// exp, and setEnd extends it after each accepted term. The first other term goes to
		/// FinishSegmentMatch, which needs ByvalMarker() with no arguments, then binds ArgType,
		/// ArgName and DefaultValue from what follows. Worked case: (OptionalMarker(),
		/// ByvalMarker(), T, "x", d) gives Opt = [OptionalMarker()], ArgType = T, ArgName = "x" and
		/// DefaultValue = [d].
		/// </summary>
		public Flowable MatchCollectedSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable match = null;
			Frame frame;
			SegmentAtom options;
			frame = cframe;
			options = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt,(Flowable)options));
			while(( exp != (Compound.nil))) {
				match = MatchFirstTerm(exp.car,frame,env,globals);
				if ( (match != (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if ( match.isSingletonStream() ) {
						frame = (Frame)(match.getHead());
					}
					else {
						return match.flatmap(new GenericInternalFunction(this, 7, new object[] {exp,iseg,env,globals}));
					}
				}
				else {
					return FinishSegmentMatch(exp,cframe,env,globals);
				}
				options.setEnd(exp);
			}
			return FinishSegmentMatch(exp,cframe,env,globals);
		}
		public Flowable MatchFirstTerm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchExpectedFunctor(exp,cframe,env,globals);
		}
		/// <summary>
		/// Fails at the end of the list, so at least one non-optional term must follow the options.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( exp == (Compound.nil) )) {
				return MatchLeadingTerm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ArgType to the first remaining term and ArgName to the second. ConcatMatchResults
		/// keeps the frame only if IsString accepts ArgName, and label 5 binds the rest as
		/// DefaultValue. Fewer than two terms fails.
		/// </summary>
		public Flowable MatchBindingPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( exp == (Compound.nil) )) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType,(Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!( exp == (Compound.nil) )) {
				return ConcatMatchResults(BindPatternVariable(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 5, new object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRestSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindSegmentAtom(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// Filters a bound frame: it adjoins the frame, runs LookupDirectly (IsString of ArgName),
		/// and keeps matchresult when that gives a non-FALSE singleton. A FALSE singleton or an
		/// empty result drops the frame. A longer stream is filtered value by value through label
		/// 4.
		/// </summary>
		public Flowable ConcatMatchResults(Flowable matchresult,Environment env,Globals globals) {
			Flowable result;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			result = LookupDirectly(env.adjoin((Frame)(matchresult)),globals);
			if (result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			}
			else {
				if ( ( result.isSingletonStream() )) {
					if ( ( (result != (Globals.FALSE)) )) {
						result = matchresult;
					}
					else {
						result = KStream.theEmptyStream;
					}
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 4, new object[] {matchresult}));
				}
			}
			return result;
		}
		public Flowable LookupDirectly(Environment env,Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}
		public Flowable BindPatternVariable(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName,(Flowable)(exp)));
			return cframe;
		}
		public Flowable MatchLeadingTerm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// The term must be ByvalMarker with no arguments, as CheckEndOfSegment checks.
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ByvalMarker))) != null)) {
				return CheckEndOfSegment((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable CheckEndOfSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (( exp == (Compound.nil) )) {
				return cframe;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchExpectedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// The term must be OptionalMarker with no arguments; any other term stops the option
			// loop.
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionalMarker))) != null)) {
				return CheckEmptyRemainder((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable CheckEmptyRemainder(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (( exp == (Compound.nil) )) {
				return cframe;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSegmentValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( exp is SegmentAtom )) {
				return MatchSegmentTerms((((SegmentAtom)(exp))).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSegmentTerms(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( exp == (Compound.nil) )) {
				// The first element must match the ArgMarker pattern. Label 3 then binds the
				// remaining elements as Rest, so this pattern accepts any number of trailing
				// entries, unlike the one-element alternative.
				return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentPattern(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindPatternSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindPatternSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgMarker))) != null)) {
				return MatchFunctorArguments((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchArgumentList(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scheme as MatchCollectedSegments but with no ByvalMarker step. After the
		/// OptionalMarker() run bound as Opt, MatchArgumentsEnd binds ArgType to the next term,
		/// ArgName to the one after (which must be a string) and DefaultValue to the rest. Worked
		/// case: (T, "x") gives an empty Opt, ArgType = T, ArgName = "x" and an empty DefaultValue.
		/// (OptionalMarker()) alone fails because nothing follows the options.
		/// </summary>
		public Flowable MatchArgumentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable match = null;
			Frame frame;
			SegmentAtom options;
			frame = cframe;
			options = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt,(Flowable)options));
			while(( exp != (Compound.nil))) {
				match = MatchArgument(exp.car,frame,env,globals);
				if ( (match != (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if ( match.isSingletonStream() ) {
						frame = (Frame)(match.getHead());
					}
					else {
						return match.flatmap(new GenericInternalFunction(this, 2, new object[] {exp,iseg,env,globals}));
					}
				}
				else {
					return MatchArgumentsEnd(exp,cframe,env,globals);
				}
				options.setEnd(exp);
			}
			return MatchArgumentsEnd(exp,cframe,env,globals);
		}
		public Flowable MatchArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchArgumentFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchArgumentsEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!( exp == (Compound.nil) )) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType,(Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!( exp == (Compound.nil) )) {
				return ConcatArgumentResults(BindArgumentTerm(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgumentsSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindArgumentSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindArgumentSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// Same filter as ConcatMatchResults, with label 0 handling a multi-valued IsString result.
		/// </summary>
		public Flowable ConcatArgumentResults(Flowable matchresult,Environment env,Globals globals) {
			Flowable result;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			result = LookupArgumentBinding(env.adjoin((Frame)(matchresult)),globals);
			if (result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			}
			else {
				if ( ( result.isSingletonStream() )) {
					if ( ( (result != (Globals.FALSE)) )) {
						result = matchresult;
					}
					else {
						result = KStream.theEmptyStream;
					}
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				}
			}
			return result;
		}
		public Flowable LookupArgumentBinding(Environment env,Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}
		public Flowable BindArgumentTerm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName,(Flowable)(exp)));
			return cframe;
		}
		public Flowable MatchArgumentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionalMarker))) != null)) {
				return CheckArgumentsEmpty((((Compound)(exp))).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable CheckArgumentsEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (( exp == (Compound.nil) )) {
				return cframe;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Closure 0 binder: the sole argument is bound as V, and any other argument count falls to
		/// apply's fallback.
		/// </summary>
		public Flowable BindSingleExpression(Compound exp,Environment env,Globals globals) {
			Frame frame = PairFrame.nil;
			if (!( ( exp == (Compound.nil) ) || ( exp.cdr != (Compound.nil) ) )) {
				frame = frame.addBinding(new Binding(SymbolRegistry.V,(Flowable)(exp.car)));
				return frame;;
			}
			else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Assigns the bound V to NameSymbol through setVariable on the adjoined environment.
		/// </summary>
		public Flowable SetLastResult(Environment env,Globals globals) {
			return env.setVariable(SymbolRegistry.NameSymbol,env.lookupVariable(SymbolRegistry.V));
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. state holds values captured when the object was created, and arg is the
		/// value flowing in, usually a Frame. Labels 16, 7 and 2 resume the three list-walking
		/// loops. Labels 15 and 14 chain the color literals, and 13, 12, 4 and 0 filter frames by a
		/// test result. Label 11 resumes the underscore search, 10, 9 and 8 form the property-kind
		/// chain, and 6, 5, 3 and 1 continue argument-pattern binding. An unlisted label returns
		/// null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg){
			Flowable result = null;
			Flowable match;
			switch (label) {
				case 16: {
					result = MatchSequence((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
					break;
				}
				case 15: {
					match = MatchSecondLiteral((Sexp)(state[0]),(Frame)(state[1]),(Environment)(state[2]),(Globals)(state[3]));
					result = match.interleave(new GenericPromise(this, 14, new object[] {(Sexp)(state[0]),(Frame)(state[1]),(Environment)(state[2]),(Globals)(state[3])}));
					break;
				}
				case 14: {
					result = MatchFirstLiteral((Sexp)(state[0]),(Frame)(state[1]),(Environment)(state[2]),(Globals)(state[3]));
					break;
				}
				case 13: {
					// The test runs in the captured environment extended with the candidate frame,
					// so this split's TheClass is what ExecuteSequence sees.
					match = ExecuteSequence(((Environment)(state[0])).adjoin((Frame)(arg)),(Globals)(state[1]));
					if ( (match != (KStream.theEmptyStream))) {
						if ( match.isSingletonStream() ) {
							if ( ( (match != (Globals.FALSE)) )) {
								return arg;
							}
							else {
								result = KStream.theEmptyStream;
							}
						}
						else {
							// A multi-valued test result keeps the frame once for each non-FALSE
							// value, through label 12.
							return match.flatmap(new GenericInternalFunction(this, 12, new object[] {arg}));
						}
					}
					else {
						result = KStream.theEmptyStream;
					}
					break;
				}
				case 12: {
					if (( (arg != (Globals.FALSE)) )) {
						result = (Flowable)(state[0]);
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				}
				case 11: {
					// state[0] is the list position at the underscore, so the search resumes one
					// character later, still with the frame from before TheClass was bound.
					result = MatchCharSegment(((Compound)(state[0])).cdr,(Compound)(state[1]),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));
					break;
				}
				case 10: {
					result = ReduceCondition(arg,(Environment)(state[0]),(Globals)(state[1]));
					break;
				}
				case 9: {
					result = ReduceConditionAlternative(arg,(Environment)(state[0]),(Globals)(state[1]));
					break;
				}
				case 8: {
					result = ReduceConditionFalse(arg,(Environment)(state[0]),(Globals)(state[1]));
					break;
				}
				case 7: {
					result = MatchCollectedSegments((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
					break;
				}
				case 6: {
					result = MatchBindingPair((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
					break;
				}
				case 5: {
					result = BindRestSegment((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
					break;
				}
				case 4: {
					if (( (arg != (Globals.FALSE)) )) {
						result = (Flowable)(state[0]);
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				}
				case 3: {
					result = BindSegmentPattern((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
					break;
				}
				case 2: {
					result = MatchArgumentList((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
					break;
				}
				case 1: {
					result = MatchArgumentsSegment((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
					break;
				}
				case 0: {
					if (( (arg != (Globals.FALSE)) )) {
						result = (Flowable)(state[0]);
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Selects the rule body in apply; getcopy passes it on, so copies run the same body.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, and getcopy passes null for it.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals)
		: base(env){
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule body chosen by closureid. Ids 4, 2 and 1 accept only an empty argument
		/// list and run in env adjoined with an empty frame; ids 3 and 0 need exactly one argument.
		/// When the arguments do not fit, match is the empty stream and the fallback runs. It
		/// returns the empty stream when exp is CallXOperator, exp itself when exp is a SymbolAtom,
		/// and otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable match = null;
			switch (closureid) {
				case 3: {
					match = BindSingleArgument(args,env,globals);
					if (( match != (KStream.theEmptyStream) )) {
						result = EvaluateAdjoinedFrame(env.adjoin((Frame)(match.getHead())),globals);
					}
					break;
				}
				case 4: {
					if (( args == (Compound.nil) )) {
						match = PairFrame.nil;
						result = RunMainBody(env.adjoin((Frame)(match.getHead())),globals);
					}
					else {
						match = KStream.theEmptyStream;
					}
					break;
				}
				case 2: {
					if (( args == (Compound.nil) )) {
						match = PairFrame.nil;
						result = ProcessLetRule(env.adjoin((Frame)(match.getHead())),globals);
					}
					else {
						match = KStream.theEmptyStream;
					}
					break;
				}
				case 1: {
					if (( args == (Compound.nil) )) {
						match = PairFrame.nil;
						result = CheckPredicateTrue(env.adjoin((Frame)(match.getHead())),globals);
					}
					else {
						match = KStream.theEmptyStream;
					}
					break;
				}
				case 0: {
					match = BindSingleExpression(args,env,globals);
					if (( (match != (KStream.theEmptyStream)) )) {
						result = SetLastResult(env.adjoin((Frame)(match.getHead())),globals);
					}
					break;
				}
			}
			if (( match == (KStream.theEmptyStream) )) {
				if (( exp == (SymbolRegistry.CallXOperator) )) {
					result = KStream.theEmptyStream;
				}
				else {
					if (( exp is SymbolAtom )) {
						result = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule body to another environment, keeping closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure3(closureid, env, null);
		}
	}
}
