/*
 * Runs one rule for a property declaration in a module. It records naming, typing and symbol-table
 * facts by calling functions that it looks up by symbol in an evaluator environment. apply picks a
 * body by closureid: id 4 runs RunMainRule, id 2 runs InitializeSolutions, id 3 updates Result for
 * one argument-info entry, id 1 copies its one argument into NameSymbol, and id 0 builds the full
 * parameter segment. Pattern helpers return either a binding frame or the shared empty stream.
 * Multi-step or/and conditions resume through call, which maps the numeric labels captured in
 * GenericInternalFunction and GenericPromise objects back to methods in this class. RunMainRule
 * reads NameSymbol, Params, LastParam, Modifiers, CurrentModuleName and the tables it writes to
 * from the environment, not from arguments.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures25
{
	
    /// <summary>
    /// A serializable ClosureAtom whose behaviour is selected by closureid. The environment given
    /// to the base constructor is the env that apply extends with frames and that every body reads
    /// and writes.
    /// </summary>
    [Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Runs the main rule statement by statement. Each statement's result stream is forced with
        /// forceAllSolutions before the next one runs. Later statements read variables defined by
        /// earlier ones (CompleteName, TargetName, ParserRename, Context, ExtensibilityRename), so
        /// the statement order must be kept.
        /// </summary>
        public Flowable  RunMainRule(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // withoutLet negates an or-chain over PropertiesTable entries for CompleteName. The
            // chain tests IsPropWithLet, then IsVariable (label 9, ExpandRuleBase), then
            // IsConstant (label 8, ExpandRuleBaseAlt), and each test runs only when the previous
            // one gave FALSE. Example: with IsPropWithLet FALSE and IsVariable TRUE, the chain
            // stops at TRUE and withoutLet becomes FALSE. Only when all three are FALSE is
            // withoutLet TRUE, and only then does the next statement record IsPropWithoutLet for
            // CompleteName.
            Flowable withoutLet = (object)env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsPropWithLet).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals})).getHead() == (object)Globals.FALSE ? Globals.TRUE : Globals.FALSE;
            ((object)withoutLet.getHead() == (object)Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropWithoutLet).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // IsPropWithSet is recorded for CompleteName every time, unlike the with-let and byref
            // marks around it.
            env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropWithSet).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // valueByref is a short-circuit and of three tests: LastParam is an ArgMarker form
            // (HasPendingGoals), Params is an empty segment, and the value the_sexecuting gives
            // for IsByval on LastParam is an empty segment. The first FALSE ends the check. When
            // the result is not FALSE, the next statement records IsPropValueByref for
            // CompleteName.
            Flowable valueByref = (object)HasPendingGoals(env, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : (object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.IsByval, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(Compound.nil), null, globals);
            ((object)valueByref.getHead() == (object)Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropValueByref).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.TargetName, MUtils.the_sexecuting(SymbolRegistry.GetRenamedName, env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals)).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.ParserRename, env.lookupVariable(SymbolRegistry.TargetName))).forceAllSolutions();
            // overridable is FALSE unless IsMigratingUsercontrol is set. When it is set,
            // ApplyMatchedRule's override test is or-ed with the shadow chain of
            // EvaluateSubgoalChain through label 15 (ReduceIfTrue). Any non-FALSE outcome makes
            // the next statement set ParserRename to nil, so AddRenaming below gets nil in that
            // slot.
            Flowable overridable = (object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() == (object)Globals.FALSE ? Globals.FALSE : ApplyMatchedRule(env, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{env, globals}));
            ((object)overridable.getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.ParserRename, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.Context, MUtils.the_sexecuting(SymbolRegistry.Properties, env.lookupVariable(SymbolRegistry.RenamingTable)))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.ExtensibilityRename, env.lookupVariable(SymbolRegistry.ExtensibilityRemaning).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // Registers the renaming in RenamingTable with Context, NameSymbol, ParserRename,
            // ExtensibilityRename and the module-qualified name. That name is built again by
            // StringAppend from the same three parts as CompleteName. Context is the_sexecuting of
            // Properties on RenamingTable. ExtensibilityRename is what ExtensibilityRemaning
            // returns for Context, the name and Modifiers.
            MUtils.the_sexecuting(SymbolRegistry.AddRenaming, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ParserRename).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
            // Passes the name, CompleteName, Context and ExtensibilityRename to
            // CustommapsPropsRenaming, so it gets the same ExtensibilityRename value just stored.
            // The next statement calls GenerateOleColorMapping only when CheckMatchExists is not
            // FALSE. It passes module, name and TargetName, then the TypeExtendsVbcontrolextender
            // result for the module, then an Epair of CondForOverrideProp over module, name,
            // LastParam's type and access level.
            env.lookupVariable(SymbolRegistry.CustommapsPropsRenaming).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            ((object)CheckMatchExists(env, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolRegistry.GenerateOleColorMapping).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.TargetName).crossCons(env.lookupVariable(SymbolRegistry.TypeExtendsVbcontrolextender).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.CondForOverrideProp).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(MUtils.the_sexecuting(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil))))), null, globals)).forceAllSolutions();
            // Stores the access level that GetAccessLevel derives from Modifiers under module and
            // name in SymbolTableEntries. The same GetAccessLevel call also feeds the color
            // mapping above and the conflict-scheme checks.
            MUtils.the_sexecuting(SymbolRegistry.StoreAccessModifier, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // Hands Self to InterfacesManager through AddDeclsToInterfaceInfo.
            MUtils.the_sexecuting(SymbolRegistry.AddDeclsToInterfaceInfo, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.Self).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // isDefault is TRUE when the IsDefault segment is not empty. In that case the next
            // statement calls Puthash with module, DefaultProperties and name, but only when
            // IsNull holds for GetDefaultPropAllSources of the module, so nothing is stored when
            // that lookup is non-null. The statement after calls ExpandAssertions only when IsNull
            // holds for ModuleTmpTable's Get result for the name, which is called with FALSE as
            // the second argument.
            Flowable isDefault = (object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.IsDefault).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : Globals.FALSE;
            ((object)isDefault.getHead() == (object)Globals.FALSE ? Compound.nil : (object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolRegistry.Puthash).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.DefaultProperties).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.Get, env.lookupVariable(SymbolRegistry.ModuleTmpTable)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Compound.nil : ExpandAssertions(env, globals)).forceAllSolutions();
            // The result is TRUE when ModuleTmpTable's Get for NameSymbol joined with
            // TildeSetPrefix is not null. Otherwise AddGlobalVar adds that joined name to
            // SymbolTableEntries with a FunTypeMarker type, Modifiers, TRUE and a PublicMarker
            // value. The type is built over LastParam's TypeName and the segment Params plus
            // LastParam. Example: Params (a b) and LastParam c give segment (a b c).
            // ExpandAssertions may already have rewritten Params and LastParam, and this entry
            // uses the rewritten values.
            return (object)env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.Get, env.lookupVariable(SymbolRegistry.ModuleTmpTable)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)InteropAtoms.TildeSetPrefix).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(SymbolRegistry.AddGlobalVar, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)InteropAtoms.TildeSetPrefix).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Reached from RunMainRule only when ModuleTmpTable's lookup for the plain name is null.
        /// When ProcessingActivex is not FALSE it first runs AssertFact, which overwrites Params
        /// and LastParam. The entry added below, and the suffixed entry RunMainRule adds
        /// afterwards, are therefore built from the rewritten values.
        /// </summary>
        public Flowable  ExpandAssertions(Environment env, Globals globals)
        {
            ((object)env.lookupVariable(SymbolRegistry.ProcessingActivex).getHead() == (object)Globals.FALSE ? Compound.nil : AssertFact(env, globals)).forceAllSolutions();
            // Adds the plain name with a FunTypeMarker type over LastParam's TypeName and a
            // segment of Params alone, since appending nil adds nothing. The suffixed entry in
            // RunMainRule also puts LastParam in the segment. Example: Params (a b) with LastParam
            // c give segment (a b) here and (a b c) there.
            return MUtils.the_sexecuting(SymbolRegistry.AddGlobalVar, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Defines VariantActivex as a new VariantMarker result and calls SetInActivexLib on it
        /// with a TRUE argument. It then calls ChangeElement with VariantMarker() and
        /// VariantActivex, first on Params and then on LastParam. Both variables are overwritten
        /// with setVariable, so every later lookup in this environment, including the AddGlobalVar
        /// calls that follow, reads the changed lists.
        /// </summary>
        public Flowable  AssertFact(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolRegistry.VariantActivex, env.lookupVariable(SymbolRegistry.VariantMarker).apply(Compound.nil, null, globals))).forceAllSolutions();
            // The one-element argument list (TRUE) is built on first use and kept in
            // InteropAtoms.CachedCompound5, so later calls reuse that same Compound.
            MUtils.the_sexecuting(SymbolRegistry.SetInActivexLib, env.lookupVariable(SymbolRegistry.VariantActivex)).apply(InteropAtoms.CachedCompound5 ?? (InteropAtoms.CachedCompound5 = new Compound((Sexp)Globals.TRUE, Compound.nil)), null, globals).forceAllSolutions();
            env.setVariable(SymbolRegistry.Params, env.lookupVariable(SymbolRegistry.ChangeElement).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(env.lookupVariable(SymbolRegistry.VariantMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.VariantActivex).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // Returns the setVariable stream for LastParam; ExpandAssertions forces it together
            // with its conditional.
            return env.setVariable(SymbolRegistry.LastParam, env.lookupVariable(SymbolRegistry.ChangeElement).apply(env.lookupVariable(SymbolRegistry.LastParam).crossCons(env.lookupVariable(SymbolRegistry.VariantMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.VariantActivex).crossCons(Compound.nil))), null, globals));
        }
        /// <summary>
        /// Returns TRUE when LastParam's TypeName head matches, through MatchClauseHead, a
        /// TypeMarker form with a single argument that is equalp to SystemColorConstantsName,
        /// ColorConstantsName or OleColorName. The result is FALSE only when the match gives back
        /// the shared empty stream object. Any bindings from the match are discarded, because only
        /// emptiness is checked.
        /// </summary>
        public Flowable  CheckMatchExists(Environment env, Globals globals)
        {
            Sexp exp = MUtils.the_sexecuting(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.LastParam)).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((object)(matchresult = MatchClauseHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                matchresult = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Strips the TypeMarker functor with wfeFunctorCheckExpression. A null result means exp is
        /// not that form, and the empty stream is returned.
        /// </summary>
        public Flowable  MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeMarker)) != null)
            {
                // A non-null check result is treated as a Compound, and its cdr, the argument
                // list, is matched.
                return MatchClauseArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts an argument list of exactly one element. Nil (no arguments) and lists of two
            // or more elements both give the empty stream.
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return MatchAndInterleave(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Tests the one argument against three color names and combines the tests with interleave:
        /// SystemColorConstantsName here, ColorConstantsName through label 17, then OleColorName
        /// through label 16. The later tests are passed as GenericPromise objects that carry exp,
        /// the original frame (cframe0), env and globals.
        /// </summary>
        public Flowable  MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0 = cframe;
            Flowable temp = null;
            temp = MatchThirdMarker(exp, cframe, env, globals);
            return temp.interleave(new GenericPromise(this, 17, new object[]{exp, cframe0, env, globals}));
        }
        /// <summary>
        /// Succeeds with the frame unchanged, adding no bindings, when exp is equalp to
        /// OleColorName.
        /// </summary>
        public Flowable  MatchFirstMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(InteropAtoms.OleColorName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchFirstMarker, for ColorConstantsName.
        /// </summary>
        public Flowable  MatchSecondMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(InteropAtoms.ColorConstantsName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchFirstMarker, for SystemColorConstantsName; this is the first of the
        /// three tried.
        /// </summary>
        public Flowable  MatchThirdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(InteropAtoms.SystemColorConstantsName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Override test for the property. It builds a signature with PmeSignatureMarker and
        /// matches its head back against the five-slot PmeSignatureMarker form, which binds
        /// PmeClass, AccessType, PmeName, ReturnType and ArgTypes. Matched and unmatched signatures
        /// take different paths below.
        /// </summary>
        public Flowable  ApplyMatchedRule(Environment env, Globals globals)
        {
            // xcase is the signature built from PropertyKeyword, nil, the name, nil and an
            // argument-free Segment call. Only its head is matched.
            Sexp xcase = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
            Flowable cframe = null;
            Frame cframe0 = PairFrame.nil;
            if ((object)(cframe = MatchRuleFrame(xcase, cframe0, env, globals)) != KStream.theEmptyStream)
            {
                // Later lookups of PmeName read the frame adjoined here.
                env = env.adjoin((Frame)(object)cframe.getHead());
                // Without a Vb7NameConflict for PmeName, the override test gives FALSE straight
                // away.
                if ((object)env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    // A conflict counts only when GetConflictResolutionScheme equals
                    // OverridesKeyword; it is given a freshly built signature and the access level
                    // of Modifiers. The answer is then IsOverridableProp of UserControlLowerPrefix
                    // joined with PmeName, and FALSE otherwise. Example: conflict present, scheme
                    // OverridesKeyword, PmeName n gives IsOverridableProp of the prefix followed
                    // by n.
                    return (object)env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.OverridesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                // When the signature does not fit the five-slot form, an empty frame is adjoined.
                // The result is then the OverridesKeyword comparison alone, without the conflict
                // or IsOverridableProp tests.
                cframe = PairFrame.nil;
                env = env.adjoin((Frame)(object)cframe.getHead());
                return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.OverridesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// Matches the PmeSignatureMarker form and passes its argument list to BindRuleSlots.
        /// MatchGoalFrame and MatchNegationFrame do the same with their own binders.
        /// </summary>
        public Flowable  MatchRuleFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureMarker)) != null)
            {
                return BindRuleSlots(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  BindRuleSlots(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The form must have exactly five arguments. They are bound in order to PmeClass,
            // AccessType, PmeName, ReturnType and ArgTypes. Example: arguments (p a n r t) bind
            // PmeName to n and ArgTypes to t. Four or six arguments give the empty stream.
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 15 continuation of the override test. A FALSE result falls through to the shadow
        /// chain in EvaluateSubgoalChain, whose stream is finished by ResolveBooleanThree (label
        /// 14). Any other constant is returned unchanged, which makes the whole test a
        /// short-circuit or.
        /// </summary>
        public Flowable  ReduceIfTrue(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic condition cannot be decided here, so the rule aborts with
            // UnknownErrorException. The same guard opens every continuation in this class that
            // receives a condition value.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return EvaluateSubgoalChain(env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Shadow test. It rebuilds the signature and matches it the same way ApplyMatchedRule
        /// does. On a match, shadowable is FALSE unless Vb7NameConflict holds for PmeName and the
        /// conflict scheme for signature and access level equals ShadowsKeyword. When both hold,
        /// shadowable is IsShadowableProp of UserControlLowerPrefix joined with PmeName.
        /// </summary>
        public Flowable  EvaluateSubgoalChain(Environment env, Globals globals)
        {
            Sexp xcase = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
            Flowable cframe = null;
            Frame cframe0 = PairFrame.nil;
            if ((object)(cframe = MatchGoalFrame(xcase, cframe0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe.getHead());
                Flowable shadowable = (object)env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : (object)env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.ShadowsKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                // When shadowable is FALSE, label 13 (ReduceNegatedCondition) tries the last
                // alternative; otherwise shadowable's value is the result. The env captured for
                // label 13 already holds the frame adjoined above, so PmeName stays bound there.
                return shadowable.flatmap(new GenericInternalFunction(this, 13, new object[]{env, globals}));
            }
            else
            {
                // Without a match only the ShadowsKeyword comparison is returned, and the label 13
                // alternative is never tried.
                cframe = PairFrame.nil;
                env = env.adjoin((Frame)(object)cframe.getHead());
                return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.ShadowsKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// Label 13 continuation, the last alternative of the override-or-shadow test; it is
        /// reached only after the shadow test gave FALSE. On that FALSE it computes a combined
        /// condition and finishes it through ResolveBooleanTwo (label 12). A non-FALSE argument is
        /// returned as it is.
        /// </summary>
        public Flowable  ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                // condition is FALSE in three cases: there is no Vb7NameConflict for PmeName;
                // CheckNotProven, or its RenamesKeyword fallback (label 11), gives a non-FALSE
                // head; or IsOverridableProp is non-FALSE for the prefixed PmeName. Otherwise
                // condition is IsShadowableProp's answer for that name. Example: conflict present,
                // CheckNotProven FALSE, scheme not RenamesKeyword, IsOverridableProp FALSE gives
                // the IsShadowableProp result.
                Flowable condition = (object)env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? Globals.FALSE : (object)CheckNotProven(env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals})).getHead() != (object)Globals.FALSE ? Globals.FALSE : (object)env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                return condition.flatmap(new GenericInternalFunction(this, 12, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Rebuilds and matches the signature a third time. On a match it returns TRUE when
        /// IsShadowableProp is FALSE for UserControlLowerPrefix joined with PmeName, and FALSE when
        /// it is not. A signature that does not match gives FALSE.
        /// </summary>
        public Flowable  CheckNotProven(Environment env, Globals globals)
        {
            Sexp xcase = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
            Flowable cframe = null;
            Frame cframe0 = PairFrame.nil;
            if ((object)(cframe = MatchNegationFrame(xcase, cframe0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe.getHead());
                if ((object)env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    return Globals.FALSE;
                }
                else
                {
                    return Globals.TRUE;
                }
            }
            else
            {
                cframe = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Entry matcher for CheckNotProven; it behaves like MatchRuleFrame.
        /// </summary>
        public Flowable  MatchNegationFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureMarker)) != null)
            {
                return BindNegationSlots(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same five-slot binding as BindRuleSlots: exactly five arguments bound in the same order,
        /// and any other length gives the empty stream.
        /// </summary>
        public Flowable  BindNegationSlots(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 11 continuation. After CheckNotProven gave FALSE, it tests whether the conflict
        /// scheme equals RenamesKeyword and finishes through ResolveBooleanOne (label 10). Here
        /// GetConflictResolutionScheme gets only the signature, without the access level that the
        /// override and shadow tests pass.
        /// </summary>
        public Flowable  ReduceDisjunct(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.RenamesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Ends an or-chain. After the symbolic guard, FALSE comes back as FALSE and any other
        /// constant comes back unchanged, so the constant passes through as is.
        /// </summary>
        public Flowable  ResolveBooleanOne(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Same pass-through as ResolveBooleanOne; it finishes the label 12 chain.
        /// </summary>
        public Flowable  ResolveBooleanTwo(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Entry matcher for EvaluateSubgoalChain; it behaves like MatchRuleFrame.
        /// </summary>
        public Flowable  MatchGoalFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureMarker)) != null)
            {
                return BindGoalSlots(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same five-slot binding as BindRuleSlots, with the same order and the same length rule.
        /// </summary>
        public Flowable  BindGoalSlots(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same pass-through as ResolveBooleanOne; it finishes the label 14 chain.
        /// </summary>
        public Flowable  ResolveBooleanThree(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Returns TRUE when the head of LastParam is an ArgMarker form with any arguments at all.
        /// MatchSegmentFrame always returns a frame once the functor is stripped, so only the
        /// functor decides the result.
        /// </summary>
        public Flowable  HasPendingGoals(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolRegistry.LastParam).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((object)(matchresult = MatchPendingGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                matchresult = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Strips the ArgMarker functor; a non-ArgMarker head gives the empty stream.
        /// </summary>
        public Flowable  MatchPendingGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker)) != null)
            {
                return MatchSegmentFrame(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SSymbol to a SegmentAtom running from exp to nil, that is, the whole argument
        /// list. The frame itself is returned as the result stream.
        /// </summary>
        public Flowable  BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.SSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 9 continuation of the withoutLet chain. A FALSE answer from the IsPropWithLet
        /// check moves on to the IsVariable check for CompleteName in PropertiesTable, whose stream
        /// goes to label 8.
        /// </summary>
        public Flowable  ExpandRuleBase(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsVariable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Label 8 continuation. After IsVariable gave FALSE, it checks IsConstant for CompleteName
        /// and finishes through ResolveBooleanFour (label 7).
        /// </summary>
        public Flowable  ExpandRuleBaseAlt(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolRegistry.HashMultiElemIncludes).apply(env.lookupVariable(SymbolRegistry.IsConstant).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Same pass-through as ResolveBooleanOne; it closes the withoutLet chain.
        /// </summary>
        public Flowable  ResolveBooleanFour(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Body of closure id 2. Result starts as whether Params has exactly one element, computed
        /// by EqualSign of SegmentLength and OneAtom. Only when Result is not FALSE is a closure
        /// with id 3 mapped over the argument info stored for module.name, and each call can set
        /// Result to FALSE. Example: Params of length 2 make Result FALSE and skip the mapping;
        /// length 1, with every entry accepted by TryMatchSolution, leaves Result non-FALSE.
        /// </summary>
        public Flowable  InitializeSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.EqualSign).apply(env.lookupVariable(SymbolRegistry.SegmentLength).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp)InteropAtoms.OneAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(SymbolRegistry.Result).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolRegistry.MapSegment).apply((new QueryClosure2(3, env, globals)).crossCons(MUtils.the_sexecuting(SymbolRegistry.GetArgumentsInfo, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Returns the variable's value after the mapping, not the mapping's stream.
            return env.lookupVariable(SymbolRegistry.Result);
        }
        /// <summary>
        /// Argument check for closure id 3. Exactly one argument is required and it is bound as
        /// Param. Any other count gives the empty stream, which sends apply to its fallback
        /// handling.
        /// </summary>
        public Flowable  MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Param, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Once Result is FALSE it stays FALSE, and TryMatchSolution is skipped for the remaining
        /// entries. Result is therefore the and of every entry's answer.
        /// </summary>
        public Flowable  UpdateSolutionSet(Environment env, Globals globals)
        {
            return env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.Result).getHead() == Globals.FALSE ? Globals.FALSE : TryMatchSolution(env, globals));
        }
        /// <summary>
        /// Decides whether one argument-info entry in Param is acceptable. First pattern:
        /// ArgMarker, any empty OptionalMarker forms, a type, a name that IsString accepts, and a
        /// rest bound as DefaultValue. A match gives FALSE when PreprocessIsVarModifiedInBody
        /// reports the name for IsBody, and TRUE otherwise. Second pattern: the same, with an empty
        /// ByvalMarker form before the type; a match gives TRUE. Anything else gives FALSE.
        /// </summary>
        public Flowable  TryMatchSolution(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolRegistry.Param).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((object)(matchresult = MatchCompoundHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)matchresult.getHead());
                // Only the head of the answer is tested; any non-FALSE head rejects the entry.
                if ((object)env.lookupVariable(SymbolRegistry.PreprocessIsVarModifiedInBody).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(((Sexp)Globals.FALSE).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossCons(Compound.nil)))), null, globals).getHead() != Globals.FALSE)
                {
                    return Globals.FALSE;
                }
                else
                {
                    return Globals.TRUE;
                }
            }
            else
            {
                // The second pattern is tried on the same exp, starting from the same empty frame,
                // only after the first failed. Its bindings are not read.
                if ((object)(matchresult = MatchAltClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Entry of the second pattern: strips the ArgMarker functor and scans the argument list
        /// with MatchSegmentSequence.
        /// </summary>
        public Flowable  MatchAltClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker)) != null)
            {
                return MatchAltClauseBody(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchAltClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Consumes the leading elements that MatchFirstElement accepts (empty OptionalMarker
        /// forms), then matches what remains with MatchRestOfList. patternsegment starts at iseg,
        /// and setEnd moves its end past each consumed element. The Opt binding that holds
        /// patternsegment is added to cframe before the loop. Example: (O1 O2 (ByvalMarker) T n)
        /// consumes O1 and O2, and the rest starts at (ByvalMarker).
        /// </summary>
        public Flowable  MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame cframe0 = cframe;
            SegmentAtom patternsegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt, patternsegment));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(matchresult = MatchFirstElement(exp.car, cframe0, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result continues the loop in place. Several results go to label 6,
                    // which restarts this method for each frame with the remaining list and the
                    // same iseg.
                    if (matchresult.isSingletonStream())
                    {
                        cframe0 = (Frame)(object)matchresult.getHead();
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // The first element that does not match ends the prefix, and the rest,
                    // starting with that element, goes to MatchRestOfList.
                    return MatchRestOfList(exp, cframe, env, globals);
                }
                patternsegment.setEnd(exp);
            }
            // When every element was consumed, MatchRestOfList gets nil and returns the empty
            // stream, so a list made only of optional forms does not match.
            return MatchRestOfList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-element test for MatchSegmentSequence.
        /// </summary>
        public Flowable  MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTerminator(exp, cframe, env, globals);
        }
        /// <summary>
        /// The first remaining element must be an empty ByvalMarker form. Each resulting frame goes
        /// to label 5, which runs MatchPairList on the elements after it.
        /// </summary>
        public Flowable  MatchRestOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                return MatchListFrame(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least two elements. The first is bound as ArgType and the second as ArgName,
        /// and the frame is kept only when ResolveMatchResult finds IsString true for that name.
        /// Each kept frame continues through label 4, which binds the remaining elements as
        /// DefaultValue. Example: (T n d) gives ArgType T, ArgName n and DefaultValue (d). A list
        /// shorter than two elements gives the empty stream.
        /// </summary>
        public Flowable  MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object)exp != (object)Compound.nil)
            {
                return ResolveMatchResult(BindSingleSlot(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds DefaultValue to the segment from exp to nil, so when nothing follows the name the
        /// segment starts at nil.
        /// </summary>
        public Flowable  BindListSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindListSegmentInner(exp, exp, cframe, env, globals);
        }
        public Flowable  BindListSegmentInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Filters a candidate frame by LookupKnowledge, evaluated in env with that frame adjoined.
        /// An empty answer drops the frame. A singleton answer keeps matchresult unless that answer
        /// is the Globals.FALSE object itself. Answers with several results are checked element by
        /// element by label 3, which drops FALSE and otherwise yields matchresult.
        /// </summary>
        public Flowable  ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable temp = null;
                // BindSingleSlot returns the frame itself as the stream, so the stream is cast
                // back to Frame here.
                temp = LookupKnowledge(env.adjoin((Frame)(object)matchresult), globals);
                if ((object)temp == (object)KStream.theEmptyStream)
                {
                    temp = KStream.theEmptyStream;
                }
                else
                {
                    if (temp.isSingletonStream())
                    {
                        if ((object)temp != (object)Globals.FALSE)
                        {
                            temp = matchresult;
                        }
                        else
                        {
                            temp = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        temp = temp.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
                    }
                }
                return temp;
            }
        }
        /// <summary>
        /// Runs IsString on the bound ArgName; LookupRuleSet does the same for the first pattern.
        /// </summary>
        public Flowable  LookupKnowledge(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds the element as ArgName and returns the frame itself as the stream.
        /// </summary>
        public Flowable  BindSingleSlot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only a ByvalMarker form whose argument list is nil, returning the frame
        /// unchanged.
        /// </summary>
        public Flowable  MatchListFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ByvalMarker)) != null)
            {
                return MatchEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an OptionalMarker form with no arguments, returning the frame unchanged.
        /// </summary>
        public Flowable  MatchTerminator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OptionalMarker)) != null)
            {
                return MatchEmptyListEnd(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchEmptyListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the first pattern: strips the ArgMarker functor and scans the argument list
        /// with MatchSegmentLoop.
        /// </summary>
        public Flowable  MatchCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker)) != null)
            {
                return MatchCompoundBody(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchCompoundBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix scan as MatchSegmentSequence, using MatchSubElement as the element test. It
        /// ends in MatchTailFrame, which expects no ByvalMarker element. Several results resume
        /// through label 2.
        /// </summary>
        public Flowable  MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame cframe0 = cframe;
            SegmentAtom patternsegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt, patternsegment));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(matchresult = MatchSubElement(exp.car, cframe0, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (matchresult.isSingletonStream())
                    {
                        cframe0 = (Frame)(object)matchresult.getHead();
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
                    }
                }
                else
                {
                    return MatchTailFrame(exp, cframe, env, globals);
                }
                patternsegment.setEnd(exp);
            }
            return MatchTailFrame(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-element test for MatchSegmentLoop, with the same effect as MatchFirstElement.
        /// </summary>
        public Flowable  MatchSubElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSymbolHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least two elements. ArgType comes from the first, and ArgName from the second,
        /// filtered by CombineMatchResult. Label 1 then binds the remaining elements as
        /// DefaultValue through MatchSingleSegment. Example: (T n) gives ArgType T and ArgName n if
        /// IsString accepts n, while (T) alone gives the empty stream.
        /// </summary>
        public Flowable  MatchTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object)exp != (object)Compound.nil)
            {
                return CombineMatchResult(BindSymbolSlot(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds DefaultValue like BindListSegment; it is reached through label 1.
        /// </summary>
        public Flowable  MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSingleSegment(exp, exp, cframe, env, globals);
        }
        public Flowable  BindSingleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same filter as ResolveMatchResult, using LookupRuleSet and label 0 instead.
        /// </summary>
        public Flowable  CombineMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable temp = null;
                temp = LookupRuleSet(env.adjoin((Frame)(object)matchresult), globals);
                if ((object)temp == (object)KStream.theEmptyStream)
                {
                    temp = KStream.theEmptyStream;
                }
                else
                {
                    if (temp.isSingletonStream())
                    {
                        if ((object)temp != (object)Globals.FALSE)
                        {
                            temp = matchresult;
                        }
                        else
                        {
                            temp = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        temp = temp.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
                    }
                }
                return temp;
            }
        }
        /// <summary>
        /// IsString on the bound ArgName, the same check as LookupKnowledge.
        /// </summary>
        public Flowable  LookupRuleSet(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds the element as ArgName and returns the frame itself as the stream.
        /// </summary>
        public Flowable  BindSymbolSlot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName, exp));
            return cframe;
        }
        /// <summary>
        /// Element test for MatchSegmentLoop, with the same effect as MatchTerminator.
        /// </summary>
        public Flowable  MatchSymbolHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OptionalMarker)) != null)
            {
                return MatchSymbolEnd(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable  MatchSymbolEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument check for closure id 1. Exactly one argument is required and it is bound under
        /// SymbolRegistry.V; any other count gives the empty stream.
        /// </summary>
        public Flowable  BindFirstArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.V, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Overwrites NameSymbol in the closure's environment with the bound argument.
        /// </summary>
        public Flowable  SetMainVariable(Environment env, Globals globals)
        {
            return env.setVariable(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.V));
        }
        /// <summary>
        /// Body of closure id 0: the Segment of Params with LastParam appended, the same list
        /// RunMainRule uses for the suffixed entry.
        /// </summary>
        public Flowable  AppendToKnowledge(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Resumes deferred steps. label is the number stored in a GenericInternalFunction or
        /// GenericPromise, state holds the values captured at that point, and arg is the value
        /// being passed on, either a condition or a frame. Labels 7 to 15 continue condition
        /// chains, 0 to 6 continue argument pattern matching, and 16 and 17 continue the color-name
        /// interleave. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                // Tries ColorConstantsName, then interleaves the OleColorName test (label 16),
                // reusing the same four captured values.
                case 17:
                    return MatchSecondMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 16, new object[]{state[0], state[1], state[2], state[3]}));
                case 16:
                    return MatchFirstMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                case 15:
                    return ReduceIfTrue(arg, (Environment)state[0], (Globals)state[1]);
                case 14:
                    return ResolveBooleanThree(arg, (Environment)state[0], (Globals)state[1]);
                case 13:
                    return ReduceNegatedCondition(arg, (Environment)state[0], (Globals)state[1]);
                case 12:
                    return ResolveBooleanTwo(arg, (Environment)state[0], (Globals)state[1]);
                case 11:
                    return ReduceDisjunct(arg, (Environment)state[0], (Globals)state[1]);
                case 10:
                    return ResolveBooleanOne(arg, (Environment)state[0], (Globals)state[1]);
                case 9:
                    return ExpandRuleBase(arg, (Environment)state[0], (Globals)state[1]);
                case 8:
                    return ExpandRuleBaseAlt(arg, (Environment)state[0], (Globals)state[1]);
                case 7:
                    return ResolveBooleanFour(arg, (Environment)state[0], (Globals)state[1]);
                // Restarts the prefix loop of the second pattern, with arg as the new frame and
                // the captured remaining list and iseg.
                case 6:
                    return MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                // Continues the second pattern after its ByvalMarker element.
                case 5:
                    return MatchPairList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                // Finishes the second pattern by binding DefaultValue.
                case 4:
                    return BindListSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                // Filter step: a FALSE IsString answer drops the candidate, and anything else
                // yields the captured frame stream.
                case 3:
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        return (Flowable)state[0];
                    }
                // Same restart as label 6, for the first pattern's loop.
                case 2:
                    return MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                // Finishes the first pattern by binding DefaultValue.
                case 1:
                    return MatchSingleSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                // Same filter step as label 3, for the first pattern.
                case 0:
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        return (Flowable)state[0];
                    }
            }
            return null;
        }
        /// <summary>
        /// Selects which body apply runs. The constructor sets it and getcopy copies it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is kept; env goes to the base class.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. Each case first checks the argument list: nil for ids 4, 2 and
        /// 0, and exactly one element for ids 3 and 1. It then runs the body in env extended with
        /// the resulting frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable temp = null;
            Flowable matchresult = null;
            switch(closureid)
            {
                case 3:
                    matchresult = MatchSingleArgument(args, env, globals);
                    if ((object)matchresult != (object)KStream.theEmptyStream)
                    {
                        temp = UpdateSolutionSet(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    break;
                case 4:
                    if ((object)args == (object)Compound.nil)
                    {
                        // For argument-free ids the body runs in env extended by an empty frame.
                        matchresult = PairFrame.nil;
                        temp = RunMainRule(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    else
                    {
                        matchresult = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if ((object)args == (object)Compound.nil)
                    {
                        matchresult = PairFrame.nil;
                        temp = InitializeSolutions(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    else
                    {
                        matchresult = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    matchresult = BindFirstArg(args, env, globals);
                    if ((object)matchresult != (object)KStream.theEmptyStream)
                    {
                        temp = SetMainVariable(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((object)args == (object)Compound.nil)
                    {
                        matchresult = PairFrame.nil;
                        temp = AppendToKnowledge(env.adjoin((Frame)(object)matchresult.getHead()), globals);
                    }
                    else
                    {
                        matchresult = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached when the argument check failed. CallXOperator as exp gives the empty stream,
            // any other SymbolAtom is returned as the result, and anything else raises
            // OutOfTheLanguageException.
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolRegistry.CallXOperator)
                {
                    temp = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        temp = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return temp;
        }
        /// <summary>
        /// Copies the closure onto another environment with the same closureid. Passing null for
        /// globals has no effect, because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(this.closureid, env, null);
        }
    }
}
