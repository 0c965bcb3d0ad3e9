/*
 * Supplies five runtime closures that the evaluator applies to s-expression arguments, each
 * pairing a hand-built pattern matcher with a body that computes a type expression. A closure's
 * closureid picks the pair in apply: the matcher walks the argument list and returns a stream of
 * binding frames or the empty stream, and the body runs in this.env adjoined with one of those
 * frames. Bodies read and write environment variables such as ResultantType, Ref, X and Result,
 * and reach helpers like EqualP, NullP and GetType2 by looking them up in the environment rather
 * than calling them directly. Continuations handed to flatmap and interleave come back through
 * call, keyed by an integer label, so every label used when building a GenericInternalFunction or
 * GenericPromise must match a case there.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    using System;

    /// <summary>
    /// Each instance is one closure, and getcopy rebuilds it over another environment with the same
    /// id. The Match* and Bind* methods share one shape: they take the remaining s-expression and a
    /// frame, return KStream.theEmptyStream on a mismatch, and otherwise return the frame extended
    /// with new bindings, typed as a Flowable. The Eval*, Resolve* and Is* methods read those
    /// bindings back through env.lookupVariable, and the Is* methods reduce a match to Globals.TRUE
    /// or Globals.FALSE.
    /// </summary>
    [Serializable()]
    public class ReferenceTypeClosures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closure 3. The first argument is bound to Ref and all arguments after it are
        /// bound together to Params as one segment. For arguments (r p1 p2), Ref is r and Params
        /// spans (p1 p2). For (r) alone, Params is an empty segment. An empty argument list yields
        /// the empty stream, so apply falls back to its no-match handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReferenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every match starts from an empty PairFrame, so the resulting frame holds only the
            // bindings this pattern adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points past the Ref element, so the Params segment begins at the second
            // argument.
            return BindReferenceParams(exp, exp, cframe, env, globals);
        }
		
        /// <summary>
        /// Binds Params to a SegmentAtom running from exp to the end marker Compound.nil, so every
        /// remaining argument travels as one value. EvalReferenceType later splices that value with
        /// crossAppend into its GetType2 call. This step cannot fail: it always returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReferenceParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
		
        /// <summary>
        /// Body of closure 3: works out the type of the reference bound as Ref, keeping the running
        /// answer in the environment variable ResultantType. The steps run in a fixed order. It
        /// starts from nil, takes the current Sub's function type when Ref is an argument reference
        /// of that Sub, and falls back to GetType2 of Ref and Params. It then unwraps a bag type,
        /// expands array dimensions and applies the ActiveX rewrite. Each step reads the
        /// ResultantType the previous one left, so reordering them changes the answer. The final
        /// value is passed through SolveAliases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalReferenceType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ResultantType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            // ResultantType has just been defined as nil in this environment, so the checks below
            // start from an empty answer rather than from any outer value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentCheck;
            // All six tests must hold, and C#'s && stops at the first one whose head is FALSE.
            // First, IsLocalVarP accepts Ref. Second, Ref has the AmpId shape. Third, CurrentSub
            // has the AmpSubDecl shape. Fourth, Ref's IdName equals CurrentSub's Name. Fifth,
            // NullP reports that PropertiesTable holds no entry under the complete name of AmpId
            // applied to CurrentSub's Name. Sixth, TranslatingPropGet is FALSE. Only then is
            // IsArgumentReference consulted.
            if ((env.lookupVariable(SymbolCatalog.IsLocalVarP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						&& (IsIdReference(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						&& (IsSubDeclaration(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						&& (env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Ref)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.CurrentSub)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						&& (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.CurrentSub)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						&& (env.lookupVariable(SymbolCatalog.TranslatingPropGet).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// IsArgumentReference answers TRUE or FALSE. Anything but FALSE makes the
				// following ternary call ResolveFunctionType, which overwrites ResultantType with
				// the Sub's declared type symbol.
				argumentCheck = IsArgumentReference(env, globals);
			}
			else
			{
				// With a FALSE check, the ternary after this block picks Globals.TRUE in place of
				// ResolveFunctionType. forceAllSolutions runs whichever stream was chosen to
				// completion before ResultantType2 is computed.
				argumentCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((argumentCheck.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ResolveFunctionType(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ResultantType2, env.lookupVariable(SymbolCatalog.GetType2).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ResultantType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                    env,
                    globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.ResultantType, env.lookupVariable(SymbolCatalog.ResultantType2))).forceAllSolutions();
			// Just before this line, ResultantType2 is defined as GetType2 applied to Ref followed
			// by the spliced Params. ResultantType is then replaced by ResultantType2 when label
			// 10 (EvalNullOrSameType) reports that ResultantType is null or already equal to it. A
			// different, non-null function type found above is therefore kept. Next comes the bag
			// check for multiple-hashtable types.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sameModuleCheck;
			// Both tests read the ResultantType just settled and the Ref binding. The
			// complete-name comparison below is built only when both are TRUE.
			if ((IsMultipleHashtableType(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && (IsUserTypeReference(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// EqualP compares Ref's complete name, taken from GlobalSymbolTable, with
				// CurrentModuleName. A non-FALSE head sends control to ResolveBagType just below,
				// which may replace ResultantType with a bag element's type definition.
				sameModuleCheck = env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				sameModuleCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((sameModuleCheck.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : 
				ResolveBagType(env, globals)).forceAllSolutions();
			// ResolveArrayType runs on every path and reads ResultantType. It therefore sees
			// whatever the bag step left, and it rewrites only an (AmpArray T) value.
			ResolveArrayType(env, globals).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.IsToActiveXP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : 
				env.setVariable(SymbolCatalog.ResultantType, ResolveActiveXType(env, globals))).forceAllSolutions();
			// Just before this return, when IsToActiveXP accepts Ref, ResultantType is replaced by
			// the result of ResolveActiveXType. SolveAliases then receives the final ResultantType
			// as its only argument, and its stream is the value of the closure call.
			return env.lookupVariable(SymbolCatalog.SolveAliases).apply((env.lookupVariable(SymbolCatalog.ResultantType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Picks an ActiveX-facing type for the current ResultantType, trying three cases in order.
		/// A bare (AmpBoolean) whose Ref passes IsAStructElementP becomes the result of calling
		/// AmpInteger with no arguments. A ToTypeDefinition form whose first argument is not
		/// EnumKeywordAtom goes to FixActiveXStructElements, with the whole form bound as X.
		/// Anything else goes to FixActiveXOriginalType with ResultantType as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveActiveXType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of ResultantType's stream is matched; further solutions of that
			// variable play no part.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.ResultantType)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The flatmap with label 15 filters the Boolean match by EvalIsStructElement on Ref. A
			// rejection leaves the empty stream, so control moves on to the type-definition test.
			if ((((matchresult = (MatchBooleanType(arg, iniframe, env, globals)).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
                    env,
                    globals})))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                return (env.lookupVariable(SymbolCatalog.AmpInteger)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if (((matchresult = (MatchNonEnumTypeDefinition(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                // X was bound by label 16 to the whole ToTypeDefinition expression, so
                // FixActiveXStructElements receives the entire definition and not just its
                // arguments.
                return (env.lookupVariable(SymbolCatalog.FixActiveXStructElements)).apply((env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
                // On no match, matchresult is reset to the empty PairFrame and adjoined in the
                // same way as the other branches. FixActiveXOriginalType is then applied to the
                // unchanged ResultantType.
                matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                return (env.lookupVariable(SymbolCatalog.FixActiveXOriginalType)).apply((env.lookupVariable(SymbolCatalog.ResultantType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Matches a (ToTypeDefinition first rest...) form whose first argument is not
		/// EnumKeywordAtom, then binds X to the whole expression in each frame through flatmap
		/// label 16. Example: for (ToTypeDefinition Foo a b), the frame gets S1 spanning (a b) and
		/// X equal to the full form. The match fails on a form whose first argument is equalp to
		/// EnumKeywordAtom, or one with nothing after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonEnumTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable add2jblock = null;
			
			add2jblock = (MatchTypeDefinitionFunctor(exp, cframe, env, globals));
			return add2jblock.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {
                exp,
                env,
                globals})));
		}
		
		/// <summary>
		/// Continuation body for label 16. It adds X, bound to the expression exp that
		/// MatchNonEnumTypeDefinition captured before descending into it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNonEnumTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null unless the functor is ToTypeDefinition. A non-null
		/// result is treated as a list whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null))
			{
			    // MATCHED
				return MatchTypeDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the first argument only as a negative test. If MatchEnumKeyword accepts it, the
		/// whole match fails. Otherwise it is skipped without a binding and the remaining arguments
		/// are bound as S1. An empty argument list also fails, so a type definition needs at least
		/// one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
			    if ((MatchEnumKeyword(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			    {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return BindTypeDefinitionRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list. This step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDefinitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Accepts exp only when it is equalp to WellKnownAtoms.EnumKeywordAtom, and returns the
		/// frame unchanged. It adds no binding because its only caller uses it as a yes/no test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(WellKnownAtoms.EnumKeywordAtom)))
			{
			    // UNMATCHED OR COULDNT EVALUATE CHK
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return cframe;
		}
		
		/// <summary>
		/// Applies IsAStructElementP to Ref alone. Call label 15 treats an empty answer, or a
		/// single FALSE answer, as a rejection of the AmpBoolean match in ResolveActiveXType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIsStructElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.IsAStructElementP)).apply((env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Succeeds only for a list headed by AmpBoolean with nothing after the functor.
		/// (AmpBoolean) matches, but (AmpBoolean x) does not, and no variables are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchBooleanFunctor(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpBoolean)) != null))
			{
			    // MATCHED
				return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The tail must be exactly Compound.nil. Identity comparison with that nil object is how
		/// every matcher in this class detects the end of a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
                // MATCHED
				return cframe;
			}
			else
			{
			    // UNMATCHED
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expands an array ResultantType. For (AmpArray T), with exactly one element after the
		/// functor, T is bound as TypeSymbol. ResultantType then becomes AmpArray applied to T
		/// followed by the spliced result of MapSegment over closure 4 and the dimension list that
		/// GetArrayDimensions returns for Ref's complete name (via GetCompleteNameSafe). Closure 4
		/// turns a single argument into MinusOneAtom. Any other value leaves ResultantType
		/// untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.ResultantType)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (((((matchresult = (MatchArrayFunctor(arg, iniframe, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                // A fresh ReferenceTypeClosures with id 4 over the current env is built on each
                // call. MapSegment receives that closure and the dimension list as its two
                // arguments.
                return env.setVariable(SymbolCatalog.ResultantType, env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.MapSegment).apply(new ReferenceTypeClosures(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.GetArrayDimensions).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if (((((matchresult = (BindPlainTypeSymbol(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
			    // OutOfTheLanguageException 
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
			}
		}
		
		/// <summary>
		/// Binds TypeSymbol to the whole expression and returns the frame; it has no failing case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
			return cframe;
		}
		
		/// <summary>
		/// Pattern for closure 4: exactly one argument, which is bound as X. A single argument (d)
		/// succeeds. An empty list () or two arguments (d e) return the empty stream, and apply
		/// then uses its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimensionArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
		}
		
		/// <summary>
		/// Body of closure 4. It returns WellKnownAtoms.MinusOneAtom whatever X was bound to, so
		/// every mapped dimension gets the same atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMinusOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return WellKnownAtoms.MinusOneAtom;
		}
		
		/// <summary>
		/// Matches an AmpArray-headed list and hands its arguments to BindArrayTypeSymbol, which
		/// insists on exactly one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null))
			{
			    // MATCHED
				return BindArrayTypeSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The tail must be a one-element list, and that element is bound as TypeSymbol. (AmpArray
		/// T) matches, while (AmpArray) and (AmpArray T U) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArrayTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
		}
		
		/// <summary>
		/// Reduces a pattern match to a Boolean. The answer is TRUE when the head of ResultantType
		/// is headed by ToMultipleHashtable, with any arguments bound as Rest and then discarded.
		/// Otherwise the answer is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMultipleHashtableType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.ResultantType)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchMultipleHashtableFunctor(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Any tail is accepted, an empty one included, so the functor test alone decides this
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultipleHashtableFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null))
			{
			    // MATCHED
				return MatchMultipleHashtableRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultipleHashtableRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindMultipleHashtableRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to all arguments after the functor. This binding cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMultipleHashtableRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Answers TRUE when AMHelper.isType reports the head of Ref as a VbUserType, and FALSE
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserTypeReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.Ref)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchUserType(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// A type test rather than a structural match: the frame is returned without new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals)))
			{
			    // ISNOTCONST 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return cframe;
		}
		
		/// <summary>
		/// Asks ResultantType's GetBag accessor for the bag of CurrentModuleName and matches the
		/// head as (Bag s1... td s2...), where td must have the ToTypeDefinition functor. On a
		/// match, ResultantType is set to the Td of the first frame. Otherwise nil is returned and
		/// ResultantType is kept. Example: for (Bag a (ToTypeDefinition P) b), with a not a
		/// ToTypeDefinition form, Td is (ToTypeDefinition P), S1 is (a) and S2 is (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBagType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetBag, env.lookupVariable(SymbolCatalog.ResultantType))).apply((env.lookupVariable(SymbolCatalog.CurrentModuleName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchBagFunctor(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                return env.setVariable(SymbolCatalog.ResultantType, env.lookupVariable(SymbolCatalog.Td));
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Only a Bag-headed list is searched; its arguments go to the element search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null))
			{
			    // MATCHED
				return MatchBagElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SearchBagElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment search for (s1... td s2...). Starting with an empty S1, it tries MatchBagElement
		/// at each position. On a failure it advances exp and moves parsst's end, so S1 covers the
		/// skipped elements. The first success is returned interleaved with a label 13 promise that
		/// resumes one element further on, which offers later matching elements as further
		/// solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchBagElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// firstt is the caller's frame as it was before S1 is added.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
		
			// parsst starts as the empty segment from iseg to exp. This same object goes into the
			// S1 binding and is later advanced with setEnd.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom parsst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, parsst));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((matchresult = (MatchBagElement(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// firstt, not cframe, goes into the promise, so the resumed search rebuilds S1
					// from iseg instead of stacking a second S1 binding.
					return matchresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {
                                exp,
                                iseg,
                                firstt,
                                env,
                                globals})));
				}
				else
				{
				    // FAILED
					exp = exp.cdr;
			        // Moving the end keeps S1 equal to the elements between iseg and the current
			        // candidate.
			        parsst.setEnd(exp);
				}
			}
			// Reached only after every position has failed. exp is nil here, so MatchBagElement
			// returns the empty stream.
			return MatchBagElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Three steps run in turn. First, Td is bound to the candidate element. Then label 11
		/// requires Td to have the ToTypeDefinition functor and binds its arguments as Rest.
		/// Finally, label 12 binds the elements after Td as S2. A failure at label 11 leaves the
		/// flatmap empty, which SearchBagElements counts as a miss.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// exp.cdr is captured now so that label 12 can bind S2 to the elements following
				// this one.
				return BindBagTypeDefinition(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {
                    exp.cdr,
                    env,
                    globals})));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindBagTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to everything after the matched element. Because this never fails, the tail
		/// never limits a bag match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBagTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Binds Td before the element's shape is known, then continues through flatmap label 11
		/// with the element itself in the captured state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBagTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// Frames in which the label 11 shape check fails are dropped, so a Td bound to a
			// non-definition element never reaches ResolveBagType.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Td, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			matchresult = cframe;
			return matchresult.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                exp,
                env,
                globals})));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchElementTypeDefinitionFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Shape check for a bag element: a ToTypeDefinition-headed list, with any arguments bound
		/// as Rest. Unlike MatchTypeDefinitionBody, it accepts an empty argument list and a first
		/// argument equal to EnumKeywordAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTypeDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null))
			{
			    // MATCHED
				return MatchElementTypeDefinitionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTypeDefinitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindElementTypeDefinitionRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementTypeDefinitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Label 10 continuation in EvalReferenceType; arg is NullP of ResultantType. It computes
		/// (or null (equal ResultantType ResultantType2)). A non-FALSE arg means ResultantType is
		/// null and is returned as is. A FALSE arg means ResultantType is set, so the answer
		/// becomes EqualP of the two, passed through label 9. A symbolic arg, one not reduced to a
		/// constant, raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNullOrSameType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((arg.symbolicP()))
			{
			    // COULDNT EVALUATE
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else if (((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
                // NEGATIVE 
				return (env.lookupVariable(SymbolCatalog.EqualP)).apply((env.lookupVariable(SymbolCatalog.ResultantType).crossCons(env.lookupVariable(SymbolCatalog.ResultantType2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                    env,
                    globals})));
			}
			else
			{
                return arg;
			}
		}
		
		/// <summary>
		/// Label 9 continuation. It passes a constant EqualP result through, keeps FALSE as FALSE,
		/// and throws for a symbolic result. Example: if ResultantType and ResultantType2 hold
		/// different values, this yields FALSE and EvalReferenceType keeps ResultantType. If they
		/// are equal, the reassignment goes ahead and changes nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((arg.symbolicP()))
			{
			    // COULDNT EVALUATE
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else if (((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
                // NEGATIVE 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
                return arg;
			}
		}
		
		/// <summary>
		/// Answers TRUE when the head of Ref is an AmpId-headed list, with any arguments bound as
		/// Rest1, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsIdReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.Ref)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchIdFunctor(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null))
			{
			    // MATCHED
				return MatchIdRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindIdRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest1 to all arguments after AmpId. This binding cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Answers TRUE when the head of CurrentSub is AmpSubDecl-headed, whatever follows it
		/// (bound as Rest2), and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSubDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.CurrentSub)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchSubDeclFunctor(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSubDecl)) != null))
			{
			    // MATCHED
				return MatchSubDeclRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSubDeclRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Looks through CurrentSub's Args value for an AmpArg entry whose last element, together
		/// with Ref's value, satisfies SchTheMHelper.matchingSchThe over the IdName accessor.
		/// Answers TRUE when any frame results. Answers FALSE otherwise, including when Args is not
		/// a SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsArgumentReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Args, env.lookupVariable(SymbolCatalog.CurrentSub))).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchArgsSegment(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched, through its segmentValue list. Any other value fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
			    // INSEG
				return MatchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
			    // NEGATIVE 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SearchArgs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment search for (rest-args... arg), with RestArgs bound to the prefix. MatchSingleArg
		/// accepts only a one-element tail, so every position except the last fails. The loop
		/// therefore just widens RestArgs until exp is the last cell. Example: Args (a b c) gives
		/// RestArgs (a b) and tests only c against AmpArg. The label 8 promise resumes from the cdr
		/// of the last cell, which is nil, so it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
		
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom parsst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// RestArgs starts as the empty segment from iseg to exp and grows as exp advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestArgs, parsst));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((matchresult = (MatchSingleArg(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return matchresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
                                exp,
                                iseg,
                                firstt,
                                env,
                                globals})));
				}
				else
				{
				    // FAILED
					exp = exp.cdr;
			        // Keeps RestArgs covering exactly the elements skipped so far.
			        parsst.setEnd(exp);
				}
			}
			// Reached only when no position matched. exp is nil here, so this returns the empty
			// stream.
			return MatchSingleArg(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// exp must be exactly one cell long, and its element must then be an AmpArg-headed list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				return MatchArgFunctor(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Only an AmpArg-headed entry is examined, and its arguments are searched for the
		/// identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArg)) != null))
			{
			    // MATCHED
				return MatchArgInfo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgInfo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SearchArgInfo(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same segment search as SearchArgs, run over the arguments of one AmpArg entry, with
		/// ArgInfo bound to the prefix. MatchArgIdName also needs a one-element tail, so only the
		/// entry's last element is compared with Ref. Label 7 resumes the search from the next
		/// cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchArgInfo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
		
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom parsst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// ArgInfo plays the same prefix role for an entry's elements that RestArgs plays for
			// the Args list.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgInfo, parsst));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((matchresult = (MatchArgIdName(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return matchresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {
                                exp,
                                iseg,
                                firstt,
                                env,
                                globals})));
				}
				else
				{
				    // FAILED
					exp = exp.cdr;
			        parsst.setEnd(exp);
				}
			}
			return MatchArgIdName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes the last info element to SchTheMHelper.matchingSchThe, together with the accessor
		/// list (IdName), the count 1 and Ref's value. Ref is looked up in env extended with the
		/// current frame. Ref itself comes from the frame that MatchReferenceArgs built for
		/// EvalReferenceType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				return (Zenletia.Kablok.Runtime.matcher.SchTheMHelper.matchingSchThe(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.IdName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 1, EvalReference(env.adjoin(cframe), globals), exp.car, cframe, env));
			}
		}
		
		/// <summary>
		/// Returns the whole Ref stream, not just its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.Ref));
		}
		
		/// <summary>
		/// Defines FunType as the GetType accessor of GlobalSymbolTable applied to the result of
		/// AmpId on CurrentSub's Name. ResultantType is then set to the type symbol inside FunType,
		/// or to nil when FunType is not AmpFunType-headed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.FunType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.CurrentSub)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            return env.setVariable(SymbolCatalog.ResultantType, ExtractFunctionTypeSymbol(env, globals));
		}
		
		/// <summary>
		/// Reads FunType's head. On (AmpFunType T rest...) it returns T from the first frame; on
		/// any other shape it returns nil. Example: (AmpFunType T) gives T, with Rest bound to an
		/// empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFunctionTypeSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (env.lookupVariable(SymbolCatalog.FunType)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchFunTypeFunctor(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                // TypeSymbol is read from the first matching frame; the Rest binding from the same
                // frame plays no part in the answer.
                return env.lookupVariable(SymbolCatalog.TypeSymbol);
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null))
			{
			    // MATCHED
				return MatchFunTypeBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeSymbol to the first argument and the remainder as Rest. An empty tail fails,
		/// so (AmpFunType) alone has no type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return BindFunTypeRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Pattern for closure 2: exactly one argument of the form (AmpId name). Name is bound to
		/// name, and label 5 binds X to the whole argument. (AmpId) and (AmpId a b) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
                return MatchIdTypeArg(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// X is added through flatmap after the structural match, so only frames that passed the
		/// match receive it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = (MatchIdTypeFunctor(exp, cframe, env, globals));
			return matchresult.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                exp,
                env,
                globals})));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdTypeX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null))
			{
			    // MATCHED
				return BindIdTypeName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The tail after AmpId must be exactly one element, and it is bound as Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
		}
		
		/// <summary>
		/// Body of closure 2: computes the type of the identifier X. First, when X's Info slot is
		/// null, GetInfo runs on X and is forced. Result is then X's TypeSymbol unless that is eq
		/// to MinusOneAtom. Failing that, it is X's CharacterType if non-null. Failing that too, it
		/// is ApplyDeftypes on Name. ApplyScopeTypingInfo may then override Result, and the final
		/// Result stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIdType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : 
				env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Result, (env.lookupVariable(SymbolCatalog.EqP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownAtoms.MinusOneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)) : 
			(env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CharacterType, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CharacterType, env.lookupVariable(SymbolCatalog.X)) : 
			env.lookupVariable(SymbolCatalog.ApplyDeftypes).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Scope typing is consulted only when ScopeInfoManager's TopScope is non-null.
			// Otherwise Result keeps the value from the chain above.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TopScope, env.lookupVariable(SymbolCatalog.ScopeInfoManager)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				ApplyScopeTypingInfo(env, globals).forceAllSolutions();
			}
			// Result is looked up again because ApplyScopeTypingInfo may have reset it through
			// setVariable.
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		/// <summary>
		/// Asks ScopeInfoManager's GetInfoRec for the TypingInfoAtom record of Name. The head must
		/// be a SegmentAtom of exactly one element, and that element must differ (by EqualP) from
		/// X's TypeSymbol. If so, it becomes both X's scope type and Result. Any other shape, or an
		/// equal value, returns nil and changes nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyScopeTypingInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetInfoRec, env.lookupVariable(SymbolCatalog.ScopeInfoManager))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownAtoms.TypingInfoAtom)).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iniframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((((matchresult = (MatchTypingInfoSegment(arg, iniframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
                // MATCHED
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult.getHead())));
                return SetScopeResultType(env, globals);
			}
			else
			{
			    // FAILED
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Res is written into X through its SetScopeType accessor before Result is updated, so
		/// both hold the same type. The setVariable stream is what EvalIdType forces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetScopeResultType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetScopeType, env.lookupVariable(SymbolCatalog.X))).apply((env.lookupVariable(SymbolCatalog.Res)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Res));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypingInfoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
			    // INSEG
				return MatchTypingInfoRes(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
			    // NEGATIVE 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a one-element segment value, binds that element as Res, and hands the frame to
		/// FilterTypingInfoMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypingInfoRes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
				return FilterTypingInfoMatch(BindTypingInfoRes(exp.car, cframe, env, globals), env, globals);
			}
		}
		
		/// <summary>
		/// Keeps the candidate frame only when EvalTypingInfoDiffers says Res differs from X's
		/// TypeSymbol. A single non-FALSE answer returns the frame itself. A single FALSE answer,
		/// or an empty one, gives the empty stream. A longer answer stream is mapped with label 4,
		/// which yields the frame for each non-FALSE element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypingInfoMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable primary = null;
			
			if (((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
			    // EMPTYSTREAM 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			primary = null;
			// matchresult is the frame returned by BindTypingInfoRes, so it is cast to Frame
			// directly, without getHead.
			primary = (EvalTypingInfoDiffers(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals));
			if (((primary == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
			    // RETURNEMPTY 
				primary = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if ((primary.isSingletonStream()))
			{
			    // SINGLETON
				if (((primary != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
                    // SINGLETONTRUE 
					primary = matchresult;
				}
				else
				{
			        // SINGLETONFALSE 
					primary = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
			    // ELSERETURN 
				primary = primary.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                matchresult})));
			}
			return primary;
			}
		}
		
		/// <summary>
		/// Answers FALSE when Res equals (by EqualP) X's TypeSymbol, and TRUE otherwise. A typing
		/// record that matches the existing type therefore counts as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTypingInfoDiffers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((env.lookupVariable(SymbolCatalog.EqualP)).apply((env.lookupVariable(SymbolCatalog.Res)).crossCons((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		
		/// <summary>
		/// Binds Res to the single segment element and returns the frame. This binding cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypingInfoRes(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Res, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Pattern for closure 1: exactly one argument, matched as either (AmpType name rest...) or
		/// (AmpTypeDot rest...). Label 2 then binds the whole argument as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
                return MatchTypeArg(exp.car, cframe, env, globals);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = (MatchTypeAlternatives(exp, cframe, env, globals));
			return matchresult.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                exp,
                env,
                globals})));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Tries the AmpType form now and defers the AmpTypeDot form behind a label 1 promise built
		/// from the original frame. interleave joins the two streams, so frames from either
		/// alternative can appear in the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
		
			matchresult = (MatchTypeFunctor(exp, cframe, env, globals));
			// firstt is the frame passed in, so the deferred AmpTypeDot attempt does not see
			// bindings made by the AmpType attempt.
			return matchresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                exp,
                firstt,
                env,
                globals})));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchTypeDotFunctor(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot)) != null))
			{
			    // MATCHED
				return MatchTypeDotRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// AmpTypeDot binds no Name, only R over all its arguments. EvalTypeSymbol reads X alone,
		/// so it works for both alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTypeDotRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null))
			{
			    // MATCHED
				return MatchTypeBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the first argument and R to the remainder. (AmpType) with no arguments
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return BindTypeRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Body of closure 1. First, when X's Info slot is null, GetInfo runs on X and is forced.
		/// It then returns X's TypeSymbol. If that is eq to MinusOneAtom, it returns the result of
		/// calling AmpVariant with no arguments instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTypeSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
				? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : 
				env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return (env.lookupVariable(SymbolCatalog.EqP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownAtoms.MinusOneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)) : env.lookupVariable(SymbolCatalog.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Pattern for closure 0: exactly one argument of the form (AmpFunType T rest...).
		/// TypeSymbol is bound to T and Rest to the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			    // TrueTail 
                return MatchFunTypeArg(exp.car, cframe, env, globals);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null))
			{
			    // MATCHED
				return MatchFunTypeArgBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
			    // UNMATCHED
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// As in MatchFunTypeBody: the first argument becomes TypeSymbol, and an empty tail fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			return BindFunTypeArgRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunTypeArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Body of closure 0: GetType2 applied to the bound TypeSymbol as its only argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolCatalog.GetType2)).apply((env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

        /// <summary>
        /// Continuation dispatcher. The label given when a GenericInternalFunction or
        /// GenericPromise is built in this class selects the case. state holds the values captured
        /// then, in that order, and arg is the stream element being processed, usually a frame.
        /// Labels 0, 3, 6 and 17 run closure bodies in CallXOperator mode. Labels 2, 5, 11, 12 and
        /// 16 match or bind further. Labels 1, 7, 8 and 13 resume searches. Labels 4, 9, 10, 14 and
        /// 15 filter or combine conditions.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            switch (label) {
                    case 0:
                        // env is the closure's own environment, the same this.env that apply
                        // adjoins. InternalFunction.addjoinresult is a static field written here
                        // and read back on the next line.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        // state[0] carries only globals, as apply builds this continuation with
                        // new object[] { globals }.
                        matchresult = this.EvalFunType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    case 1:
                        matchresult = this.MatchTypeDotAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 2:
                        // arg is a frame from MatchTypeAlternatives, and state[0] is the original
                        // argument. X is therefore bound to the whole AmpType or AmpTypeDot form.
                        matchresult = this.BindTypeX(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 3:
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        matchresult = this.EvalTypeSymbol(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    case 4:
                        // Filter used by FilterTypingInfoMatch. A non-FALSE condition element
                        // yields the frame captured in state[0], and a FALSE one yields the empty
                        // stream.
                        if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            matchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 5:
                        matchresult = this.BindIdTypeX(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 6:
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        matchresult = this.EvalIdType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    case 7:
                        // state[0] is the cell where the previous success was found. Restarting at
                        // its cdr with the saved frame tries the next position, with ArgInfo
                        // rebuilt from iseg.
                        matchresult = this.SearchArgInfo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 8:
                        matchresult = this.SearchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 9:
                        matchresult = this.EvalConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                        break;
                    case 10:
                        matchresult = this.EvalNullOrSameType(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                        break;
                    case 11:
                        matchresult = this.MatchElementTypeDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 12:
                        // state[0] is the cdr after the bag element, so S2 covers the elements
                        // that follow Td.
                        matchresult = this.MatchBagTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 13:
                        matchresult = this.SearchBagElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 14:
                        // Same filter as label 4, used by the multi-element branch of label 15.
                        if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            matchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 15:
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable primary = null;
                        // Label 15 filters the AmpBoolean match in ResolveActiveXType: state[0] is
                        // that method's env and arg is the matched frame. EvalIsStructElement is
                        // evaluated with the frame adjoined. A single non-FALSE answer returns the
                        // frame. A single FALSE answer, or an empty one, drops it. A longer stream
                        // goes through label 14.
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)));
                        primary = this.EvalIsStructElement(newenv, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                        if ((primary == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            if (primary.isSingletonStream()) {
                                if ((primary != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                                    return arg;
                                }
                                else {
                                    matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                }
                            }
                            else {
                                matchresult = primary.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {
                                            arg})));
                            }
                        }
                        break;
                    case 16:
                        matchresult = this.BindNonEnumTypeDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 17:
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        matchresult = this.EvalReferenceType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
            }
            return matchresult;
        }

        /// <summary>
        /// Selects the case in apply. Cases 0 to 4 pair MatchFunTypeArgs, MatchTypeArgs,
        /// MatchIdTypeArgs, MatchReferenceArgs and MatchDimensionArg with their bodies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and passes env to ClosureAtom. globals is not stored, because apply and
        /// call receive it on every invocation.
        /// </summary>
        public ReferenceTypeClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the selected closure on args. The matcher returns a stream of frames. When exp is
        /// not CallXOperator, only the first frame is adjoined to this.env and the body runs once.
        /// With CallXOperator, the body is flatmapped over every frame through labels 0, 3, 6 or
        /// 17. exp is only compared, returned or reported here and never evaluated.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable primary = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (this.closureid) {
                    case 0:
                        result = this.MatchFunTypeArgs(args, this.env, globals);
                        if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                primary = this.EvalFunType(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                            }
                            else {
                                // state holds just globals; each frame arrives later as call's
                                // arg.
                                primary = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                                    globals})));
                            }
                        }
                        break;
                    case 1:
                        result = this.MatchTypeArgs(args, this.env, globals);
                        if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                primary = this.EvalTypeSymbol(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                            }
                            else {
                                primary = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                                    globals})));
                            }
                        }
                        break;
                    case 2:
                        result = this.MatchIdTypeArgs(args, this.env, globals);
                        if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                primary = this.EvalIdType(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                            }
                            else {
                                primary = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                                    globals})));
                            }
                        }
                        break;
                    case 3:
                        result = this.MatchReferenceArgs(args, this.env, globals);
                        if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                primary = this.EvalReferenceType(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                            }
                            else {
                                primary = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {
                                                    globals})));
                            }
                        }
                        break;
                    case 4:
                        result = this.MatchDimensionArg(args, this.env, globals);
                        if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            // This case has no CallXOperator branch: in either mode only the first
                            // frame is used, and the answer is MinusOneAtom.
                            primary = this.EvalMinusOne(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                        }
                        break;
            }
            // On no match there are three outcomes. In CallXOperator mode the empty stream means
            // zero solutions. A SymbolAtom exp is returned unchanged as the value. Any other exp
            // is reported with OutOfTheLanguageException. Example: closure 3 applied to no
            // arguments, with a SymbolAtom exp, returns that symbol.
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    primary = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    primary = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return primary;
        }

        /// <summary>
        /// Rebinds the same closure behaviour to a new environment. Passing null for globals is
        /// harmless, since the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ReferenceTypeClosures(this.closureid, env, null);
        }
    }
}
