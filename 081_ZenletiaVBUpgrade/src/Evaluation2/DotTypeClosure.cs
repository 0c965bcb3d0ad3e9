/*
 * Computes a type for a field of a type symbol, and also answers three related queries; which one
 * a closure answers depends on closureid. Closure 2 resolves a field on an AmpType expression,
 * closure 1 looks up a property type in preprocess info from two strings, closure 3 defers to the
 * environment's AmpUnresolvedType, and closure 0 yields nil. apply first matches the argument list
 * into a Frame of bindings, adjoins that frame to the captured environment and runs the matching
 * body; when exp is CallXOperator, the body instead runs for each frame through flatmap, coming
 * back through call with a numeric label. The closure 2 body tries up to five sources in a fixed
 * order (project, preprocess info, web class, type info record, ancestor) and returns the first
 * result that is not null. Helpers share data only through variables in the Environment, so later
 * steps rely on names such as CompleteName and TypeInfoRecord that DotTypeBody defines first.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Evaluation2 {
	[System.Serializable]
	public class DotTypeClosure : ClosureAtom {
	    /// <summary>
	    /// Matcher for closure 3: AnythingElse is bound to a segment spanning the whole argument
	    /// list, so any argument count matches, including none.
	    /// </summary>
	    public Flowable MatchUnresolvedArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	        Frame cframe = PairFrame.nil;
	        return BindAnythingElse(exp, exp, cframe, env, globals);
	    }
	    
	    /// <summary>
	    /// The segment runs from exp to the end of the list (Compound.nil), and the extended frame
	    /// itself is returned as the successful match.
	    /// </summary>
	    public Flowable BindAnythingElse( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals) {
	        return cframe = cframe.addBinding( new  Binding(SymbolCatalog.AnythingElse, new  SegmentAtom(exp, Compound.nil)));
	    }
	    
	    /// <summary>
	    /// Applies whatever AmpUnresolvedType is bound to in env, with an empty argument list; the
	    /// matched arguments are not forwarded and are visible only as AnythingElse in env.
	    /// </summary>
	    public Flowable UnresolvedTypeBody( Environment env, Globals globals) {
	        return env.lookupVariable(SymbolCatalog.AmpUnresolvedType).apply( Compound.nil, null, globals);
	    }
	    
	    /// <summary>
	    /// Matcher for closure 2, expecting a type expression, a field and a flag. An empty list
	    /// gives the empty stream, meaning no match. Otherwise the first element goes through
	    /// MatchTypeSymbol, and for each frame it yields, call label 2 matches the rest. For
	    /// example, ((AmpType T) F true) binds TypeName=T, Rest=(), TypeSymbol=(AmpType T), Field=F
	    /// and IsTypeP=true.
	    /// </summary>
	    public Flowable MatchDotTypeArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	        Frame cframe = PairFrame.nil;
	        if(exp != Compound.nil)
	        {
	            Flowable res = MatchTypeSymbol(exp.car, cframe, env, globals);
	            return res.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// Exactly two elements must remain after the type expression: the first becomes Field and
	    /// the second IsTypeP. Any other length gives the empty stream, which rejects the whole
	    /// closure 2 match.
	    /// </summary>
	    public Flowable MatchFieldArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
	        if(exp.Length() == 2)
	        {
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.Field, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.IsTypeP, exp.car));
	            exp = exp.cdr;
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// The AmpType form is matched first; call label 1 then adds TypeSymbol for each resulting
	    /// frame, so TypeSymbol is bound only when the AmpType shape matched.
	    /// </summary>
	    public Flowable MatchTypeSymbol( Sexp exp, Frame cframe, Environment env, Globals globals) {
	        Flowable cs = null;
	        cs = MatchAmpType(exp, cframe, env, globals);
	        return cs.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	    }
	    
	    public Flowable BindTypeSymbol( Sexp exp, Frame cframe, Environment env, Globals globals) {
	        cframe = cframe.addBinding( new  Binding(SymbolCatalog.TypeSymbol, exp));
	        return cframe;
	    }
	    
	    /// <summary>
	    /// A non-null result from wfeFunctorCheckExpression is treated as a Compound, and its cdr
	    /// (the arguments after the AmpType functor) is matched; a null result means no match.
	    /// </summary>
	    public Flowable MatchAmpType( Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
	        {
	            return MatchAmpTypeArgs(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// At least one argument is required: the first becomes TypeName and any remaining ones
	    /// become Rest as a segment. (AmpType) with no arguments gives the empty stream.
	    /// </summary>
	    public Flowable MatchAmpTypeArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
	        if(exp != Compound.nil)
	        {
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.TypeName, exp.car));
	            exp = exp.cdr;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	        return BindRest(exp, exp, cframe, env, globals);
	    }
	    
	    public Flowable BindRest( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals) {
	        return cframe = cframe.addBinding( new  Binding(SymbolCatalog.Rest, new  SegmentAtom(exp, Compound.nil)));
	    }
	    
	    /// <summary>
	    /// Sets up the variables that the Try* chain reads. Temp and Result start as nil.
	    /// CompleteName comes from GetCompleteName on GlobalSymbolTable for TypeSymbol.
	    /// TypeInfoRecord is GetTypeInfoForNameResolution applied to TypeSymbol, CompleteName, the
	    /// field's IdName and TRUE. CompleteName has to be defined before TypeInfoRecord, because
	    /// that lookup passes it as an argument.
	    /// </summary>
	    public Flowable DotTypeBody( Environment env, Globals globals) {
	        ((Sexp)env.defineVariable(SymbolCatalog.Temp, Compound.nil)).forceAllSolutions();
	        ((Sexp)env.defineVariable(SymbolCatalog.Result, Compound.nil)).forceAllSolutions();
	        ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons( Compound.nil), null, globals))).forceAllSolutions();
	        ((Sexp)env.defineVariable(SymbolCatalog.TypeInfoRecord, env.lookupVariable(SymbolCatalog.GetTypeInfoForNameResolution).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Field)).crossCons(((Sexp)Globals.TRUE).crossCons( Compound.nil)))), null, globals))).forceAllSolutions();
	        // Each Try* step makes a child Environment, assigns Temp with setVariable and either
	        // returns it or hands over to the next step.
	        return TryProjectType(env, globals);
	    }
	    
	    /// <summary>
	    /// First attempt. Only when ProjectName equals both CompleteName and the Module of
	    /// TypeSymbol (both EqualP results non-false) is the field resolved with GetType. GetType
	    /// is applied to Field directly when IsTypeP is false, and to IdToType(Field) otherwise. In
	    /// every other case Temp becomes nil. The inner ternary skips the second EqualP when the
	    /// first one fails.
	    /// </summary>
	    public Flowable TryProjectType( Environment env, Globals globals) {
	        env = new  Environment(env);
	        env.setVariable(SymbolCatalog.Temp, (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons( Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(MUtils.the_sexecuting(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.TypeSymbol)).crossCons( Compound.nil)), null, globals)).getHead() == Globals.FALSE ? Compound.nil : (env.lookupVariable(SymbolCatalog.IsTypeP).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.Field).crossCons( Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.IdToType).apply(env.lookupVariable(SymbolCatalog.Field).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals))).forceAllSolutions();
	        // When NullP reports Temp as non-null, Temp is returned; a nil Temp continues with
	        // TryPreprocessedType.
	        return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : TryPreprocessedType(env, globals);
	    }
	    
	    /// <summary>
	    /// Second attempt: GetTypeFromPreprocess with CompleteName and the field's IdName. A nil
	    /// result continues with TryWebClassType.
	    /// </summary>
	    public Flowable TryPreprocessedType( Environment env, Globals globals) {
	        env = new  Environment(env);
	        env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.GetTypeFromPreprocess).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Field)).crossCons( Compound.nil)), null, globals)).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : TryWebClassType(env, globals);
	    }
	    
	    /// <summary>
	    /// Third attempt, used only while IsMigratingAWebClass is non-false. If TypeSymbol equals
	    /// AmpType applied to (WebClassAtom), and the field's type in GlobalSymbolTable equals
	    /// AmpType applied to (WebItemAtom), the result is that same GlobalSymbolTable GetType
	    /// lookup. Otherwise Temp is nil and TryTypeInfoType runs. Each test is reached only when
	    /// the one before it passed.
	    /// </summary>
	    public Flowable TryWebClassType( Environment env, Globals globals) {
	        env = new  Environment(env);
	        // The one-element argument lists (WebClassAtom) and (WebItemAtom) are built on first
	        // use and cached in WellKnownAtoms.CompoundSlot03 and CompoundSlot04.
	        env.setVariable(SymbolCatalog.Temp, ((env.lookupVariable(SymbolCatalog.IsMigratingAWebClass).getHead() != Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.AmpType).apply((WellKnownAtoms.CompoundSlot03 != null ? WellKnownAtoms.CompoundSlot03 : WellKnownAtoms.CompoundSlot03 = new  Compound(WellKnownAtoms.WebClassAtom, Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolCatalog.EqualP).apply(MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Field).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpType).apply((WellKnownAtoms.CompoundSlot04 != null ? WellKnownAtoms.CompoundSlot04 : WellKnownAtoms.CompoundSlot04 = new  Compound(WellKnownAtoms.WebItemAtom, Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals) : Globals.FALSE) : Globals.FALSE).getHead() == Globals.FALSE ? Compound.nil : MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Field).crossCons( Compound.nil), null, globals)).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : TryTypeInfoType(env, globals);
	    }
	    
	    /// <summary>
	    /// Fourth attempt: takes Temp from ResolveFromTypeInfo; nil falls through to
	    /// TryAncestorType, the last step.
	    /// </summary>
	    public Flowable TryTypeInfoType( Environment env, Globals globals) {
	        env = new  Environment(env);
	        env.setVariable(SymbolCatalog.Temp, ResolveFromTypeInfo(env, globals)).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : TryAncestorType(env, globals);
	    }
	    
	    /// <summary>
	    /// Last attempt: GetAncestorAllSources is asked for CompleteName's ancestor. A nil answer
	    /// makes the whole resolution nil. Otherwise ParentType is bound to the ancestor. If the
	    /// ancestor's CompleteName equals this CompleteName, ParentType itself is returned instead
	    /// of searching it again. If not, the same Field and IsTypeP are looked up on
	    /// ReduceTypeDots(ParentType) through GetDotType2.
	    /// </summary>
	    public Flowable TryAncestorType( Environment env, Globals globals) {
	        // Only the first solution is used, via getHead.
	        Sexp expr = env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons( Compound.nil), null, globals).getHead();
	        Flowable cs = null;
	        Frame cframe = PairFrame.nil;
	        // The cases are tried in order, like the arms of a match: nil first, then any value
	        // bound as ParentType.
	        bool bNotMatch3 = (cs = MatchNoAncestor(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
	        if(!bNotMatch3)
	        {
	            return  Compound.nil;
	        }
	        bNotMatch3 = (cs = BindParentType(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
	        if(!bNotMatch3)
	        {
	            env = env.adjoin((Frame)cs.getHead());
	            return (env.lookupVariable(SymbolCatalog.EqualP).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.ParentType)).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons( Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.ParentType) : env.lookupVariable(SymbolCatalog.GetDotType2).apply(env.lookupVariable(SymbolCatalog.ReduceTypeDots).apply(env.lookupVariable(SymbolCatalog.ParentType).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(env.lookupVariable(SymbolCatalog.IsTypeP).crossCons( Compound.nil))), null, globals);
	        }
	        else
	        {
	            // Reached only if neither case produced a frame; raises OutOfTheLanguageException
	            // with MatchCaseBangAtom.
	            throw new  OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
	        }
	    }
	    
	    /// <summary>
	    /// Binds the whole ancestor value as ParentType, with no shape check.
	    /// </summary>
	    public Flowable BindParentType( Sexp expr, Frame cframe, Environment env, Globals globals) {
	        cframe = cframe.addBinding( new  Binding(SymbolCatalog.ParentType, expr));
	        return cframe;
	    }
	    
	    /// <summary>
	    /// Succeeds with the unchanged frame only when expr is nil; any other value gives the empty
	    /// stream, so the next case is tried.
	    /// </summary>
	    public Flowable MatchNoAncestor( Sexp expr, Frame cframe, Environment env, Globals globals) {
	        if(expr != Compound.nil)
	        {
	            return KStream.theEmptyStream;
	        }
	        return cframe;
	    }
	    
	    /// <summary>
	    /// Reads the TypeInfoRecord defined by DotTypeBody. Nil yields nil. A Bag with exactly
	    /// three arguments has its second argument bound as Definition, and ResolveFieldType runs
	    /// on it. Any other shape throws OutOfTheLanguageException with MatchCaseBangAtom.
	    /// </summary>
	    public Flowable ResolveFromTypeInfo( Environment env, Globals globals) {
	        Sexp expr = env.lookupVariable(SymbolCatalog.TypeInfoRecord).getHead();
	        Flowable cs = null;
	        Frame cframe = PairFrame.nil;
	        bool bNotMatch3 = (cs = MatchNoTypeInfo(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
	        if(!bNotMatch3)
	        {
	            return  Compound.nil;
	        }
	        bNotMatch3 = (cs = MatchBag(expr, cframe, env, globals)) == KStream.theEmptyStream;
	        if(!bNotMatch3)
	        {
	            env = env.adjoin((Frame)cs.getHead());
	            return ResolveFieldType(env, globals);
	        }
	        else
	        {
	            throw new  OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
	        }
	    }
	    
	    /// <summary>
	    /// Module is GetModule on GlobalSymbolTable for TypeSymbol. ResultingType is GetFieldType
	    /// applied to Definition, the field's IdName, IsTypeP and the field's CharacterType. When
	    /// IsCompleteNameFromActiveXP(Module) is non-false, ResultingType is replaced by
	    /// ResolveTypeInLibrary(ResultingType, GetLastLeftSide(Module)). Module is defined first
	    /// because the third step reads it.
	    /// </summary>
	    public Flowable ResolveFieldType( Environment env, Globals globals) {
	        ((Sexp)env.defineVariable(SymbolCatalog.Module, MUtils.the_sexecuting(SymbolCatalog.GetModule, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons( Compound.nil), null, globals))).forceAllSolutions();
	        ((Sexp)env.defineVariable(SymbolCatalog.ResultingType, env.lookupVariable(SymbolCatalog.GetFieldType).apply(env.lookupVariable(SymbolCatalog.Definition).crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Field)).crossCons(env.lookupVariable(SymbolCatalog.IsTypeP).crossCons(MUtils.the_sexecuting(SymbolCatalog.CharacterType, env.lookupVariable(SymbolCatalog.Field)).crossCons( Compound.nil)))), null, globals))).forceAllSolutions();
	        ((env.lookupVariable(SymbolCatalog.IsCompleteNameFromActiveXP).apply(env.lookupVariable(SymbolCatalog.Module).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.ResultingType, env.lookupVariable(SymbolCatalog.ResolveTypeInLibrary).apply(env.lookupVariable(SymbolCatalog.ResultingType).crossCons(env.lookupVariable(SymbolCatalog.GetLastLeftSide).apply(env.lookupVariable(SymbolCatalog.Module).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals)))).forceAllSolutions();
	        // Returns ResultingType after the possible replacement by setVariable.
	        return env.lookupVariable(SymbolCatalog.ResultingType);
	    }
	    
	    /// <summary>
	    /// A Bag expression's arguments after the functor go to MatchBagDefinition; anything else
	    /// gives the empty stream.
	    /// </summary>
	    public Flowable MatchBag( Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
	        {
	            return MatchBagDefinition(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// The length must be exactly three. Only the middle item is kept, as Definition; the first
	    /// and third are skipped.
	    /// </summary>
	    public Flowable MatchBagDefinition( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
	        if(exp.Length() == 3)
	        {
	            exp = exp.cdr;
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.Definition, exp.car));
	            exp = exp.cdr;
	            exp = exp.cdr;
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// Same rule as MatchNoAncestor: matches only a nil record and then leaves the frame
	    /// unchanged.
	    /// </summary>
	    public Flowable MatchNoTypeInfo( Sexp expr, Frame cframe, Environment env, Globals globals) {
	        if(expr != Compound.nil)
	        {
	            return KStream.theEmptyStream;
	        }
	        return cframe;
	    }
	    
	    /// <summary>
	    /// Matcher for closure 1: exactly two arguments, each of which must pass AMHelper.isType
	    /// for RString. The first becomes TypeCompleteName and the second IdName. A wrong count or
	    /// type gives the empty stream, and apply then falls back to returning exp or throwing.
	    /// </summary>
	    public Flowable MatchPreprocessArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	        Frame cframe = PairFrame.nil;
	        if(exp.Length() == 2)
	        {
	            if(AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals))
	            {
	                cframe = cframe.addBinding( new  Binding(SymbolCatalog.TypeCompleteName, exp.car));
	            }
	            else
	            {
	                return KStream.theEmptyStream;
	            }
	            exp = exp.cdr;
	            if(AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals))
	            {
	                cframe = cframe.addBinding( new  Binding(SymbolCatalog.IdName, exp.car));
	            }
	            else
	            {
	                return KStream.theEmptyStream;
	            }
	            exp = exp.cdr;
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// When SegmentIncludesP finds TypeCompleteName among UserLibraries, AdjustTypeCompleteName
	    /// may rewrite it first. PropCompleteName is then built by StringAppend of
	    /// TypeCompleteName, DotStringAtom and IdName, so it uses the adjusted name.
	    /// </summary>
	    public Flowable PreprocessTypeBody( Environment env, Globals globals) {
	        (env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.UserLibraries).crossCons( Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : AdjustTypeCompleteName(env, globals)).forceAllSolutions();
	        ((Sexp)env.defineVariable(SymbolCatalog.PropCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons((WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons( Compound.nil))), null, globals))).forceAllSolutions();
	        // If PpInfoExistsTypeP reports no entry for PropCompleteName, the result is nil. When
	        // an entry exists, IsARealPropertyP chooses between two lookups: non-false uses
	        // PpInfoGetPropertyType; false reaches PpInfoGetType through a constant check on
	        // Globals.TRUE.
	        return (((env.lookupVariable(SymbolCatalog.PpInfoExistsTypeP).apply(env.lookupVariable(SymbolCatalog.PropCompleteName).crossCons( Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE ? Compound.nil : (env.lookupVariable(SymbolCatalog.IsARealPropertyP).apply(env.lookupVariable(SymbolCatalog.PropCompleteName).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE ? ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.PpInfoGetType).apply(env.lookupVariable(SymbolCatalog.PropCompleteName).crossCons( Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.PpInfoGetPropertyType).apply(env.lookupVariable(SymbolCatalog.PropCompleteName).crossCons( Compound.nil), null, globals)));
	    }
	    
	    /// <summary>
	    /// TypeCompleteName is replaced by RightSidePotentialModule only when Gethash finds that
	    /// module in GlobalClasses (NullP false) and TypeCompleteName equals GetLeftSide of the
	    /// module. Otherwise TRUE is returned and nothing changes. The caller discards the return
	    /// value, so only the assignment matters.
	    /// </summary>
	    public Flowable AdjustTypeCompleteName( Environment env, Globals globals) {
	        ((Sexp)env.defineVariable(SymbolCatalog.RightSidePotentialModule, GetRightSideModule(env, globals))).forceAllSolutions();
	        return ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.RightSidePotentialModule).crossCons(env.lookupVariable(SymbolCatalog.GlobalClasses).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.RightSidePotentialModule).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.TypeCompleteName, env.lookupVariable(SymbolCatalog.RightSidePotentialModule));
	    }
	    
	    /// <summary>
	    /// GetMultPairIdInfo is asked about IdName in LibraryGlobals. If the first answer is a Bag
	    /// of exactly three items, its first item, bound as Module, is returned; any other answer
	    /// yields WellKnownAtoms.EmptyStringAtom.
	    /// </summary>
	    public Flowable GetRightSideModule( Environment env, Globals globals) {
	        Sexp graph = env.lookupVariable(SymbolCatalog.GetMultPairIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons( Compound.nil)), null, globals).getHead();
	        Flowable cs = null;
	        Frame cframe = PairFrame.nil;
	        // The Module and TypeSymbol bound here live in an environment adjoined only for this
	        // lookup.
	        if((cs = MatchModuleBag(graph, cframe, env, globals)) != KStream.theEmptyStream)
	        {
	            env = env.adjoin((Frame)cs.getHead());
	            return env.lookupVariable(SymbolCatalog.Module);
	        }
	        else
	        {
	            cs = PairFrame.nil;
	            return WellKnownAtoms.EmptyStringAtom;
	        }
	    }
	    
	    public Flowable MatchModuleBag( Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
	        {
	            return MatchModuleBagArgs(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// Binds the three items in order as Module, TypeSymbol and MappingP; any other length
	    /// gives the empty stream.
	    /// </summary>
	    public Flowable MatchModuleBagArgs( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
	        if(exp.Length() == 3)
	        {
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.Module, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.TypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding( new  Binding(SymbolCatalog.MappingP, exp.car));
	            exp = exp.cdr;
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	    
	    /// <summary>
	    /// Matcher for closure 0: binds Anything to the whole argument list; AnythingBody then
	    /// ignores it and returns nil.
	    /// </summary>
	    public Flowable MatchAnything( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	        Frame cframe = PairFrame.nil;
	        return BindAnything(exp, exp, cframe, env, globals);
	    }
	    
	    public Flowable BindAnything( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals) {
	        return cframe = cframe.addBinding( new  Binding(SymbolCatalog.Anything, new  SegmentAtom(exp, Compound.nil)));
	    }
	    
	    public Flowable AnythingBody( Environment env, Globals globals) {
	        return Compound.nil;
	    }
	    
	    /// <summary>
	    /// Continuation entry point for GenericInternalFunction during flatmap; state holds the
	    /// objects captured when the continuation was created. Labels 0, 3 and 4 get a stream whose
	    /// head frame is adjoined to env before AnythingBody, DotTypeBody or UnresolvedTypeBody
	    /// runs with state[0] as Globals. Labels 1 and 2 get a Frame and continue the closure 2
	    /// match using the captured expression or remaining arguments, env and globals. Any other
	    /// label returns null.
	    /// </summary>
	    public override Flowable call(int label, object[] state, Sexp arg) {
	        Flowable result = null;
	        switch (label) {
	            case 4:
	                // The adjoined environment is stored in the shared
	                // InternalFunction.addjoinresult field before the body call.
	                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	                result = UnresolvedTypeBody(InternalFunction.addjoinresult, (Globals) state[0]);
	                break;
	            case 3:
	                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	                result = DotTypeBody(InternalFunction.addjoinresult, (Globals) state[0]);
	                break;
	            case 2:
	                result = MatchFieldArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
	                break;
	            case 1:
	                result = BindTypeSymbol((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
	                break;
	            case 0:
	                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	                result = AnythingBody(InternalFunction.addjoinresult, (Globals) state[0]);
	                break;
	        }
	        return result;
	    }
	    
	    /// <summary>
	    /// Chooses the behavior in apply: 0 yields nil, 1 does the preprocess property lookup, 2
	    /// does the dot type resolution, and 3 does the unresolved type call.
	    /// </summary>
	    public int closureid = 0;
	    
	    /// <summary>
	    /// env is handed to ClosureAtom, where it becomes the environment that apply and call
	    /// adjoin frames to.
	    /// </summary>
	    public DotTypeClosure( int cid, Environment env, Globals globals) : base(env) {
	        this.closureid = cid;
	    }
	    
	    /// <summary>
	    /// exp acts as a mode switch. When exp is not CallXOperator, the body runs once on the
	    /// first matched frame. When it is, the body is flatmapped over the frames through call
	    /// labels 4, 3 or 0. Closure 1 always runs its body directly.
	    /// </summary>
	    public override Flowable apply( Compound args, Flowable exp, Globals globals) {
	        Flowable result = null;
	        Flowable cs = null;
	        bool bNotMatch3;
	        switch(closureid)
	        {
	            case 3:
	                cs = MatchUnresolvedArgs(args, env, globals);
	                bNotMatch3 = cs == KStream.theEmptyStream;
	                if(!bNotMatch3)
	                {
	                    bNotMatch3 = exp == SymbolCatalog.CallXOperator;
	                    if(!bNotMatch3)
	                    {
	                        result = UnresolvedTypeBody(env.adjoin((Frame)cs.getHead()), globals);
	                    }
	                    else
	                    {
	                        result = cs.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
	                    }
	                }
	                break;
	            case 2:
	                cs = MatchDotTypeArgs(args, env, globals);
	                bNotMatch3 = cs == KStream.theEmptyStream;
	                if(!bNotMatch3)
	                {
	                    bNotMatch3 = exp == SymbolCatalog.CallXOperator;
	                    if(!bNotMatch3)
	                    {
	                        result = DotTypeBody(env.adjoin((Frame)cs.getHead()), globals);
	                    }
	                    else
	                    {
	                        result = cs.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
	                    }
	                }
	                break;
	            case 1:
	                cs = MatchPreprocessArgs(args, env, globals);
	                bNotMatch3 = cs == KStream.theEmptyStream;
	                if(!bNotMatch3)
	                {
	                    result = PreprocessTypeBody(env.adjoin((Frame)cs.getHead()), globals);
	                }
	                break;
	            case 0:
	                cs = MatchAnything(args, env, globals);
	                bNotMatch3 = cs == KStream.theEmptyStream;
	                if(!bNotMatch3)
	                {
	                    bNotMatch3 = exp == SymbolCatalog.CallXOperator;
	                    if(!bNotMatch3)
	                    {
	                        result = AnythingBody(env.adjoin((Frame)cs.getHead()), globals);
	                    }
	                    else
	                    {
	                        result = cs.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
	                    }
	                }
	                break;
	        }
	        // Fallback when matching failed. With CallXOperator the result is the empty stream;
	        // otherwise a SymbolAtom exp is returned unchanged, and any other exp raises
	        // OutOfTheLanguageException carrying it.
	        bNotMatch3 = cs != KStream.theEmptyStream;
	        if(!bNotMatch3)
	        {
	            bNotMatch3 = exp != SymbolCatalog.CallXOperator;
	            if(!bNotMatch3)
	            {
	                result = KStream.theEmptyStream;
	            }
	            else
	            {
	                bNotMatch3 = !(exp is SymbolAtom);
	                if(!bNotMatch3)
	                {
	                    result = exp;
	                }
	                else
	                {
	                    throw new  OutOfTheLanguageException(exp);
	                }
	            }
	        }
	        return result;
	    }
	    
	    /// <summary>
	    /// Produces a closure with the same closureid over the given environment; globals is passed
	    /// as null because the constructor does not read it.
	    /// </summary>
	    public override ClosureAtom getcopy( Environment env) {
	        return new  DotTypeClosure(closureid, env, null);
	    }
	    }

}
