/*
 * Works out, while translating a property that implements an interface member, whether the
 * property's type must be replaced by that member's type, and replaces it.
 * TranslatePropertyWithImplements drives this through variables in the shared environment. It asks
 * the interfaces manager for the member type and, if there is none, derives it from a name of the
 * form Interface_Prop using a character-level segment matcher. It then compares complete type
 * names and calls UpdatePropertyType when they differ. The Match methods share one convention:
 * they return a frame, possibly with new bindings, on success and KStream.theEmptyStream on
 * failure. RequiresOverridesKeyword separately matches the current signature and tests its
 * conflict scheme and overridability.
 */
namespace Zenletia.VBUpgrade.Closures25
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public partial class ConditionalAtom : ClosureAtom 
    {
        /// <summary>
        /// Anything other than Globals.FALSE counts as true here. Returns TRUE when no type change
        /// is needed, and otherwise the result of UpdatePropertyType. Each call whose value is
        /// discarded is driven with forceAllSolutions, so its side effects run before the next step
        /// reads the environment.
        /// </summary>
        public Flowable TranslatePropertyWithImplements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        // Puts the interfaces manager into its translating-property-with-implements mode
	        // before any implements information is read.
	        Flowable setTranslating = MUtils.the_sexecuting(SymbolRegistry.SetTranslatingPropWithImplements, env.lookupVariable(SymbolRegistry.InterfacesManager));
	        // The one-element argument list (TRUE) is built lazily once and then reused from
	        // InteropAtoms.CachedCompound5 on later calls.
	        if (InteropAtoms.CachedCompound5 == null)
	        {
		        InteropAtoms.CachedCompound5 = new Compound((Sexp) Globals.TRUE, Compound.nil);
	        }
	        setTranslating.apply(InteropAtoms.CachedCompound5, (Flowable) null, globals).forceAllSolutions();
	        // Builds the implements string from the property name and the renaming table's
	        // Properties, then passes it to SetImplements.
	        env.lookupVariable(SymbolRegistry.SetImplements).apply(MUtils.the_sexecuting(SymbolRegistry.GetImplementsString, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(MUtils.the_sexecuting(SymbolRegistry.Properties, env.lookupVariable(SymbolRegistry.RenamingTable)).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).forceAllSolutions();
	        ((Sexp) env.defineVariable(SymbolRegistry.InterfacePropType, MUtils.the_sexecuting(SymbolRegistry.GetInterfaceMemberTypeInInterfaceInfo, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();

	        Flowable resolvedType = null;
	        // A non-null InterfacePropType needs no more work. A null one sends control to
	        // ResolveInterfacePropType, which may set the variable by parsing the property name.
	        if (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.InterfacePropType).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE)
	        {
		        resolvedType = Globals.TRUE;
	        }
	        else
	        {
		        resolvedType = ResolveInterfacePropType(env, globals);
	        }
	        // Forcing here makes sure the setVariable inside ComputeInterfacePropType has happened
	        // before InterfacePropType is tested again below.
	        resolvedType.forceAllSolutions();

	        Flowable hasInterfaceType = null;
	        // InterfacePropType is tested again rather than reusing the earlier result, because
	        // resolution may have filled it in. If it is still null, the property keeps its type.
	        if (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.InterfacePropType).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
	        {
		        hasInterfaceType = Globals.FALSE;
	        }
	        else
	        {
		        hasInterfaceType = Globals.TRUE;
	        }

	        Flowable typeDiffers = null;
	        if (hasInterfaceType.getHead() != Globals.FALSE)
	        {
		        // Compares complete names rather than raw type values, so two spellings that
		        // resolve to the same symbol-table entry count as equal.
		        if (env.lookupVariable(SymbolRegistry.IsEqual).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.TypeName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.InterfacePropType).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
		        {
			        typeDiffers = Globals.FALSE;
		        }
		        else
		        {
			        typeDiffers = Globals.TRUE;
		        }
	        }
	        else
	        {
		        typeDiffers = Globals.FALSE;
	        }

	        if (typeDiffers.getHead() == Globals.FALSE)
	        {
		        return Globals.TRUE;
	        }
	        else
	        {
		        return UpdatePropertyType(env, globals);
	        }
        }

        /// <summary>
        /// Types that are user types and flagged for COM interop are converted first. In every case
        /// TypeName is then overwritten with InterfacePropType.
        /// </summary>
        public Flowable UpdatePropertyType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Flowable forcedToComInterop = null;
	        // Non-user types skip the COM interop query entirely, so forcedToComInterop is FALSE
	        // for them.
	        if (IsTypeNameUserType(env, globals).getHead() == Globals.FALSE)
	        {
		        forcedToComInterop = Globals.FALSE;
	        }
	        else
	        {
		        // The expression is not applied here; only its head is tested below to decide
		        // whether ForceToComInterop runs.
		        forcedToComInterop = MUtils.the_sexecuting(SymbolRegistry.IsForcedToComInterop, env.lookupVariable(SymbolRegistry.TypeName));
	        }

	        Flowable forceResult = null;
	        if (forcedToComInterop.getHead() == Globals.FALSE)
	        {
		        forceResult = Globals.TRUE;
	        }
	        else
	        {
		        forceResult = MUtils.the_sexecuting(SymbolRegistry.ForceToComInterop, env.lookupVariable(SymbolRegistry.InterfacePropType)).apply(Compound.nil, (Flowable) null, globals);
	        }
	        forceResult.forceAllSolutions();
	        // This assignment runs whether or not the COM interop conversion happened.
	        return env.setVariable(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.InterfacePropType));
        }

        /// <summary>
        /// Turns the stream result of MatchUserType into a Globals boolean by testing whether it is
        /// empty.
        /// </summary>
        public Flowable IsTypeNameUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Sexp typeName = env.lookupVariable(SymbolRegistry.TypeName).getHead();
	        if (MatchUserType(typeName, PairFrame.nil, env, globals) != KStream.theEmptyStream)
	        {
		        return Globals.TRUE;
	        }
	        else
	        {
		        return Globals.FALSE;
	        }
        }

        /// <summary>
        /// Binds nothing; it returns the incoming frame unchanged when expr is a VbUserType.
        /// </summary>
        public Flowable MatchUserType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!AMHelper.isType(SymbolRegistry.VbUserType, expr, env, globals))
	        {
		        return KStream.theEmptyStream;
	        }
	        else
	        {
		        return cframe;
	        }
        }

        /// <summary>
        /// Splits the property name into InterfaceName and PropName bindings. It uses the first
        /// solution only. With no match it returns Compound.nil and leaves InterfacePropType
        /// untouched.
        /// </summary>
        public Flowable ResolveInterfacePropType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Sexp name = env.lookupVariable(SymbolRegistry.NameSymbol).getHead();
	        Flowable match = MatchInterfaceMemberName(name, PairFrame.nil, env, globals);
	        if (match != KStream.theEmptyStream)
	        {
		        // The bindings from the first match frame become visible to
		        // ComputeInterfacePropType through the adjoined environment.
		        env = env.adjoin((Frame) match.getHead());
		        return ComputeInterfacePropType(env, globals);
	        }
	        else
	        {
		        return Compound.nil;
	        }
        }

        /// <summary>
        /// Looks up the interface's complete name, appends InteropAtoms.DotSeparator and the
        /// property name, and stores the type found for that member name in InterfacePropType. For
        /// "IShape_Area" this looks up the complete name of IShape, then the type of that name
        /// joined with "Area".
        /// </summary>
        public Flowable ComputeInterfacePropType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        ((Sexp) env.defineVariable(SymbolRegistry.InterfaceCompleteName, MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.TypeMarker).apply(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.InterfaceName).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
	        ((Sexp) env.defineVariable(SymbolRegistry.InterfaceMemberCompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.InterfaceCompleteName).crossCons(InteropAtoms.DotSeparator.crossCons(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.PropName).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
	        return env.setVariable(SymbolRegistry.InterfacePropType, MUtils.the_sexecuting(SymbolRegistry.GetType, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.CompleteNameToExp).apply(env.lookupVariable(SymbolRegistry.InterfaceMemberCompleteName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals));
        }

        /// <summary>
        /// Non-string names cannot match. A string is matched over its list of characters.
        /// </summary>
        public Flowable MatchInterfaceMemberName(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        if (expr is StringAtom)
	        {
		        return MatchInterfaceMemberChars(((StringAtom) expr).toCharList(), cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
        }

        public Flowable MatchInterfaceMemberChars(Compound expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The InterfaceName segment starts empty at the head of the list.
            return MatchInterfaceNameSegment(expr, expr, cframe, env, globals);
        }

        /// <summary>
        /// InterfaceName is one SegmentAtom whose end is moved forward in place, so the binding
        /// added once before the loop always reflects the current split point. At each position the
        /// code tries an underscore followed by an underscore-free PropName that runs to the end of
        /// the list. Only the last underscore can satisfy that. For "A_B_C" the splits at 'A',
        /// '_B_C' and 'B' fail and '_C' succeeds, giving InterfaceName "A_B" and PropName "C". A
        /// name with no underscore yields the empty stream.
        /// </summary>
        public Flowable MatchInterfaceNameSegment(Compound expr, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Frame initialFrame = cframe;
	        Flowable result = null;
	        SegmentAtom segment = new SegmentAtom(iseg, expr);
	        cframe = cframe.addBinding(new Binding(SymbolRegistry.InterfaceName, segment));
	        while (expr != Compound.nil)
	        {
		        if ((result = MatchUnderscoreAndPropName(expr, cframe, env, globals)) != KStream.theEmptyStream)
		        {
			        // The success is interleaved with a deferred continuation (tag 11). It holds
			        // this position, the segment start and the frame from before the InterfaceName
			        // binding, so any further alternatives are computed only on demand.
			        return result.interleave(new GenericPromise(this, 11, new object[] {expr, iseg, initialFrame, env, globals}));
		        }
		        expr = expr.cdr;
		        segment.setEnd(expr);
	        }
	        // At the end of the list this always fails, because MatchUnderscoreAndPropName rejects
	        // nil.
	        return MatchUnderscoreAndPropName(expr, cframe, env, globals);
        }

        public Flowable MatchUnderscoreAndPropName(Compound expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Fails on an empty list or when the split point is not an underscore. The underscore
            // itself is consumed and belongs to neither segment.
            if (expr == Compound.nil || !expr.car.equalp(InteropAtoms.UnderscoreChar))
	        {
	            return KStream.theEmptyStream;
	        }
	        expr = expr.cdr;
	        return MatchPropNameSegment(expr, expr, cframe, env, globals);
        }

        /// <summary>
        /// PropName grows one character at a time while characters are not underscores. It succeeds
        /// only if it reaches the end of the list. A trailing underscore, as in "A_", therefore
        /// gives an empty PropName and still matches.
        /// </summary>
        public Flowable MatchPropNameSegment(Compound expr, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Flowable result = null;
	        // Element matches use their own frame, so the PropName binding in cframe is not passed
	        // into MatchNonUnderscore.
	        Frame elementFrame = cframe;
	        SegmentAtom segment = new SegmentAtom(iseg, expr);
	        cframe = cframe.addBinding(new Binding(SymbolRegistry.PropName, segment));
	        while (expr != Compound.nil)
	        {
		        if ((result = MatchNonUnderscore(expr.car, elementFrame, env, globals)) != KStream.theEmptyStream)
		        {
			        expr = expr.cdr;
			        if (result.isSingletonStream())
			        {
				        elementFrame = (Frame) result.getHead();
			        }
			        else
			        {
			            // If an element match yields several frames, matching continues over the
			            // remaining characters for each of them through a mapped function (tag
			            // 10).
			            return result.flatmap(new GenericInternalFunction(this, 10, new object[] {expr, iseg, env, globals}));
			        }
		        }
		        else
		        {
			        // An underscore ends PropName. The match then succeeds only if nothing
			        // follows, which here is never the case because the underscore itself remains.
			        return MatchListEnd(expr, cframe, env, globals);
		        }
		        segment.setEnd(expr);
	        }
	        return MatchListEnd(expr, cframe, env, globals);
        }

        /// <summary>
        /// Negation of MatchUnderscore: it succeeds with the frame unchanged exactly when exp is
        /// not the underscore character.
        /// </summary>
        public Flowable MatchNonUnderscore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchUnderscore(exp, cframe, env, globals) != KStream.theEmptyStream)
	        {
		        return KStream.theEmptyStream;
	        }
	        else
	        {
		        return cframe;
	        }
        }

        public Flowable MatchListEnd(Compound expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (expr == Compound.nil)
	        {
		        return cframe;
	        }
	        else
	        {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable MatchUnderscore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(InteropAtoms.UnderscoreChar))
	        {
		        return KStream.theEmptyStream;
	        }
	        else
	        {
		        return cframe;
	        }
        }

        /// <summary>
        /// The result is FALSE unless the signature's conflict-resolution scheme equals the
        /// overrides keyword. A matched signature must also have a VB7 name conflict, and the
        /// prefixed name must be an overridable property.
        /// </summary>
        public Flowable RequiresOverridesKeyword(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        Sexp signature = env.lookupVariable(SymbolRegistry.CurrentPmeSignature).getHead();
	        Flowable match = MatchPmeSignature2(signature, PairFrame.nil, env, globals);
	        if (match != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame) match.getHead());
		        // Without a name conflict on PmeName, no override is needed, and FALSE is returned
		        // before the scheme is computed.
		        if (env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE)
		        {
			        return Globals.FALSE;
		        }
		        // The conflict scheme depends on the whole current signature and on the access
		        // level derived from Modifiers.
		        if (env.lookupVariable(SymbolRegistry.IsEqual).apply(InteropAtoms.OverridesKeyword.crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).getHead() == Globals.FALSE)
		        {
			        return Globals.FALSE;
		        }
		        // The PME name with InteropAtoms.UserControlLowerPrefix prepended is checked for
		        // overridability, and that result is returned as is.
		        return env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(InteropAtoms.UserControlLowerPrefix.crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
	        }
	        else
	        {
		        // An unmatched signature adjoins the empty frame, so only the scheme comparison is
		        // made, with no signature bindings or name-conflict check.
		        match = PairFrame.nil;
		        env = env.adjoin((Frame) match.getHead());
		        return env.lookupVariable(SymbolRegistry.IsEqual).apply(InteropAtoms.OverridesKeyword.crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
	        }
        }

        public Flowable MatchPmeSignature2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp is headed by PmeSignatureMarker.
            // Its arguments, without the functor, are bound next.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureMarker)) != null)
	        {
		        return BindPmeSignature(((Compound) exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
        }

        public Flowable BindPmeSignature(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	        // Only a signature with exactly five arguments matches. They are bound in order to
	        // class, access type, name, return type and argument types. Any other length yields
	        // the empty stream.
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
		        return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
        }
    }
}
