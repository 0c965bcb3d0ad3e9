/*
 * Implements four rule closures over parsed declaration terms, chosen by closureid in apply, that
 * call the functions bound in the environment. Id 0 classifies a declaration and builds its member
 * signature from class, access, name, return type and argument types. Id 1 walks an argument list
 * and collects a type string for each item. Ids 2 and 3 find the ancestor of a user-control type
 * and test whether it already declares the member. Each entry binds its arguments into a frame and
 * runs in an adjoined environment, and call resumes the numbered continuations and promises used
 * when a match has several solutions.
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

namespace Zenletia.VBUpgrade.Closures24
{
    /// <summary>
    /// Compiled rule closures that build the signature of an upgraded property or method
    /// declaration and check whether the member is already defined in an ancestor type.
    /// </summary>
    [System.Serializable]
    public class MathFlowable : ClosureAtom
    {
        /// <summary>
        /// Passed as the exp argument of every nested apply in this class, so those calls carry no
        /// call-site expression, unlike the exp that apply itself inspects when its own arguments
        /// fail to bind.
        /// </summary>
        private static readonly Flowable NoExpression = null;

        /// <summary>
        /// Selects which entry body apply runs: 3, 2, 1 or 0. getcopy passes it on, so a copy keeps
        /// the same behaviour. For any other value apply binds nothing and its result stays null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the id is stored here; env goes to the ClosureAtom base and globals is not kept,
        /// which is why getcopy can pass null for it.
        /// </summary>
        public MathFlowable(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// The runtime's shared empty list, typed as a Flowable so it can end crossCons argument
        /// chains and serve as the 'no ancestor' result of the lookups below.
        /// </summary>
        private static Flowable Nil
        {
            get { return Compound.nil; }
        }

        /// <summary>
        /// The same nil object as Nil but typed Compound. It is the empty argument list for
        /// zero-argument applies such as Segment() and GetStr, and the open end marker of argument
        /// segments.
        /// </summary>
        private static Compound NoArgs
        {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// Tests by reference, so it relies on the empty list being the single Compound.nil
        /// instance; every matcher uses it to detect the end of an argument list.
        /// </summary>
        private static bool IsNil(Compound list)
        {
            return ReferenceEquals(list, Compound.nil);
        }

        /// <summary>
        /// A failed match is signalled by returning the one shared empty stream, so reference
        /// comparison is how every caller tells 'no solution' from a frame; a frame itself is not
        /// empty here.
        /// </summary>
        private static bool IsEmpty(Flowable stream)
        {
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }

        /// <summary>
        /// Looks only at the first solution of the stream: a result counts as false exactly when
        /// its head is the Globals.FALSE object, and any other head, including nil, counts as true.
        /// </summary>
        private static bool IsFalse(Flowable value)
        {
            return ReferenceEquals(value.getHead(), Globals.FALSE);
        }

        /// <summary>
        /// Collapses a result to a boolean and inverts it: FALSE becomes TRUE and every other head
        /// becomes FALSE, so Not(IsNull(x)) reads as 'x has a value'.
        /// </summary>
        private static Flowable Not(Flowable value)
        {
            return IsFalse(value) ? Globals.TRUE : Globals.FALSE;
        }

        /// <summary>
        /// Continuations receive the frame produced by a sub-match through the Sexp arg of call,
        /// and this cast restores it; the cast through object throws if the value is not a Frame.
        /// </summary>
        private static Frame AsFrame(Sexp value)
        {
            return (Frame)(object)value;
        }

        /// <summary>
        /// Takes only the first solution of a match stream. Callers use it after IsEmpty has ruled
        /// out failure, so any further solutions of that match are dropped at that point.
        /// </summary>
        private static Frame HeadFrame(Flowable stream)
        {
            return AsFrame(stream.getHead());
        }

        /// <summary>
        /// Guard at the start of each Reduce method: the compiled boolean steps need a concrete
        /// truth value, so a symbolic condition aborts with UnknownErrorException instead of
        /// falling into the non-FALSE branch.
        /// </summary>
        private static void RequireConstant(Sexp condition)
        {
            if (condition.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
        }

        /// <summary>
        /// Wraps a numbered step and its captured state; when the runtime invokes it for a
        /// solution, call receives this label, the same state array and the solution as arg. The
        /// order of the state items must match the casts in the matching case of call.
        /// </summary>
        private GenericInternalFunction Continuation(int label, params object[] state)
        {
            return new GenericInternalFunction(this, label, state);
        }

        /// <summary>
        /// Like Continuation but used as the deferred second operand of interleave; the call cases
        /// for these labels ignore arg and rebuild everything from state, usually resuming a
        /// segment scan one item further on.
        /// </summary>
        private GenericPromise Promise(int label, params object[] state)
        {
            return new GenericPromise(this, label, state);
        }

        /// <summary>
        /// Entry binder for closure 3: exactly three arguments, bound in order to TypeName, Pme and
        /// Type. Any other count yields the empty stream, which apply treats as arguments that do
        /// not fit. Example: (A B C) gives TypeName=A, Pme=B, Type=C.
        /// </summary>
        public Flowable BindTripleForm(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 3)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.PmeSymbol, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
            return frame;
        }

        /// <summary>
        /// Gate for closure 3: TypeName is wrapped with TypeModifier and passed to IsUserControl;
        /// only a non-FALSE answer leads to RunRuleBody, otherwise the result is FALSE and no
        /// variables are defined.
        /// </summary>
        public Flowable EvaluateGuardedForm(Environment env, Globals globals)
        {
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Nil), NoExpression, globals);
            var isUserControl = env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(typeModifier.crossCons(Nil), NoExpression, globals);
            return IsFalse(isUserControl) ? Globals.FALSE : RunRuleBody(env, globals);
        }

        /// <summary>
        /// Decides whether member Pme of user control TypeName is already declared in its ancestor.
        /// It defines FlatType, JustName and Ancestor, clears Ancestor in one special case, returns
        /// FALSE when there is no ancestor, defers to IsPropDefInAncestorSameType when
        /// PropertiesTable has no entry for Ancestor.Pme, and otherwise lets RunAlternativeClause
        /// compare member types.
        /// </summary>
        public Flowable RunRuleBody(Environment env, Globals globals)
        {
            // Type is normalised in three steps, GetFlattenType, SolveAliases, then
            // SolveAliasesExtra; the result is stored as FlatType so that RunAlternativeClause and
            // ReduceTrueBranch compare against the same form as the ancestor's member type.
            var flattenType = env.lookupVariable(SymbolCatalog.GetFlattenTypeSymbol).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Nil), NoExpression, globals);
            // The three definitions that follow must keep their order: FlatType comes from this
            // value, JustName is defined as the placeholder before BuildRuleBinding runs because
            // that call assigns the unwrapped ancestor T to JustName, and Ancestor then receives
            // the ancestor's complete name or Nil.
            var solvedType = env.lookupVariable(SymbolCatalog.SolveAliasesSymbol).apply(flattenType.crossCons(Nil), NoExpression, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.FlatTypeSymbol, env.lookupVariable(SymbolCatalog.SolveAliasesExtraSymbol).apply(solvedType.crossCons(Nil), NoExpression, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.JustNameSymbol, VbTokenTable.PlaceholderAtom)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.AncestorSymbol, BuildRuleBinding(env, globals))).forceAllSolutions();

            // Special case for an ancestor that is exactly UserControlName: the qualified member
            // name is mapped through GetMapAllSources and compared with
            // LogWasNotUpgradedFunc(Pme). Only if both tests hold is Ancestor reset to Nil, which
            // makes the rule answer FALSE further down.
            var ancestorIsUserControl = env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(((Sexp)VbTokenTable.UserControlName).crossCons(Nil)), NoExpression, globals);
            Flowable ancestorNotUpgraded;
            if (IsFalse(ancestorIsUserControl))
            {
                ancestorNotUpgraded = Globals.FALSE;
            }
            else
            {
                // The qualified name is Ancestor, DotSeparator and Pme joined by StringAppend; the
                // same name is built again later for the PropertiesTable lookup.
                var memberName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(((Sexp)VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil))), NoExpression, globals);
                var mappedName = env.lookupVariable(SymbolCatalog.GetMapAllSourcesSymbol).apply(memberName.crossCons(Nil), NoExpression, globals);
                var notUpgradedName = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil), NoExpression, globals);
                // The statement after this block sets Ancestor to Nil only when this equality is
                // not FALSE; its TRUE branch is a no-op value so forceAllSolutions has something
                // to force either way.
                ancestorNotUpgraded = env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(mappedName.crossCons(notUpgradedName.crossCons(Nil)), NoExpression, globals);
            }
            (IsFalse(ancestorNotUpgraded) ? Globals.TRUE : env.setVariable(SymbolCatalog.AncestorSymbol, Nil)).forceAllSolutions();

            // A Nil Ancestor, whether BuildRuleBinding found no TypeModifier(T) ancestor or the
            // special case above cleared it, ends the rule with FALSE.
            Flowable hasAncestor = Not(env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(Nil), NoExpression, globals));
            if (IsFalse(hasAncestor))
                return Globals.FALSE;

            var ancestorMember = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(((Sexp)VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil))), NoExpression, globals);
            // GetHash looks Ancestor.Pme up in PropertiesTable. A null result means no entry, and
            // the decision passes to IsPropDefInAncestorSameType with JustName, Pme and FlatType;
            // a found entry leads instead to the type comparison in RunAlternativeClause.
            var memberHash = env.lookupVariable(SymbolCatalog.GetHashSymbol).apply(ancestorMember.crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil)), NoExpression, globals);
            Flowable ancestorDefinesMember = Not(env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(memberHash.crossCons(Nil), NoExpression, globals));
            return IsFalse(ancestorDefinesMember)
                ? env.lookupVariable(SymbolCatalog.IsPropDefInAncestorSameTypeSymbol).apply(env.lookupVariable(SymbolCatalog.JustNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(env.lookupVariable(SymbolCatalog.FlatTypeSymbol).crossCons(Nil))), NoExpression, globals)
                : RunAlternativeClause(env, globals);
        }

        /// <summary>
        /// Answers TRUE only when three tests pass in turn: the member's type in the ancestor
        /// matches FlatType, either equal or related by TypeExtends through ReduceTrueBranch;
        /// IsOverridableProp holds for Ancestor.Pme; and IsVb7Supported holds for Ancestor and Pme.
        /// Any failing test gives FALSE. It also defines AncestorType, which ReduceTrueBranch and
        /// HasSolutionForTail read.
        /// </summary>
        public Flowable RunAlternativeClause(Environment env, Globals globals)
        {
            var solveAliasesExtra = env.lookupVariable(SymbolCatalog.SolveAliasesExtraSymbol);
            var solveAliases = env.lookupVariable(SymbolCatalog.SolveAliasesSymbol);
            var getFlattenType = env.lookupVariable(SymbolCatalog.GetFlattenTypeSymbol);
            // GetDotType is resolved from the SymbolTable value through MUtils.the_sexecuting and
            // asked for the type of member Id(Pme) on TypeModifier(JustName), with FALSE as third
            // argument; the answer goes through the same three normalisation steps as FlatType so
            // the two can be compared.
            var getDotType = MUtils.the_sexecuting(SymbolCatalog.GetDotTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var justNameType = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.JustNameSymbol).crossCons(Nil), NoExpression, globals);
            var memberId = env.lookupVariable(SymbolCatalog.IdModifierSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil), NoExpression, globals);
            var dotType = getDotType.apply(justNameType.crossCons(memberId.crossCons(((Sexp)Globals.FALSE).crossCons(Nil))), NoExpression, globals);
            var flattenType = getFlattenType.apply(dotType.crossCons(Nil), NoExpression, globals);
            var solvedType = solveAliases.apply(flattenType.crossCons(Nil), NoExpression, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.AncestorTypeSymbol, solveAliasesExtra.apply(solvedType.crossCons(Nil), NoExpression, globals))).forceAllSolutions();

            // Compiled 'or': the flatmap with continuation 26 hands IsEqual's answer to
            // ReduceTrueBranch, which keeps it when it is not FALSE and otherwise tries the
            // TypeExtends relation between the two complete names.
            var sameType = env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.FlatTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.AncestorTypeSymbol).crossCons(Nil)), NoExpression, globals);
            Flowable overrides;
            if (!IsFalse(sameType.flatmap(Continuation(26, env, globals))))
            {
                var ancestorMember = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(((Sexp)VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil))), NoExpression, globals);
                var isOverridable = env.lookupVariable(SymbolCatalog.IsOverridablePropSymbol).apply(ancestorMember.crossCons(Nil), NoExpression, globals);
                // Short-circuit 'and': IsVb7Supported is asked only after IsOverridableProp
                // returned something other than FALSE; a FALSE from it makes overrides FALSE
                // directly.
                overrides = IsFalse(isOverridable)
                    ? Globals.FALSE
                    : env.lookupVariable(SymbolCatalog.IsVb7SupportedSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil)), NoExpression, globals);
            }
            else
            {
                overrides = Globals.FALSE;
            }
            // Normalises whatever the last test returned to exactly TRUE or FALSE, since IsFalse
            // treats any non-FALSE head as true.
            return IsFalse(overrides) ? Globals.FALSE : Globals.TRUE;
        }

        /// <summary>
        /// Second half of the 'or' built in RunAlternativeClause. A non-FALSE arg is returned as
        /// is. For FALSE it requires FlatType and AncestorType both to have the shape
        /// TypeModifier(x) with one argument, else the result is FALSE; when both do, TypeExtends
        /// is asked whether FlatType's complete name extends AncestorType's. The answer then passes
        /// through ReduceFalseBranch (label 25).
        /// </summary>
        public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (!ReferenceEquals(arg, Globals.FALSE))
                return arg;

            Flowable extendsAncestor;
            // The || short-circuits, so the AncestorType shape test runs only when FlatType
            // already has the TypeModifier shape.
            if (IsFalse(HasSolutionForHead(env, globals)) || IsFalse(HasSolutionForTail(env, globals)))
            {
                extendsAncestor = Globals.FALSE;
            }
            else
            {
                // TypeExtends and GetCompleteName are both resolved from the SymbolTable value;
                // the arguments go in the order (this member's type, type in the ancestor).
                var typeExtends = MUtils.the_sexecuting(SymbolCatalog.TypeExtendsSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
                var typeName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.FlatTypeSymbol).crossCons(Nil), NoExpression, globals);
                var ancestorTypeName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.AncestorTypeSymbol).crossCons(Nil), NoExpression, globals);
                extendsAncestor = typeExtends.apply(typeName.crossCons(ancestorTypeName.crossCons(Nil)), NoExpression, globals);
            }
            return extendsAncestor.flatmap(Continuation(25, env, globals));
        }

        /// <summary>
        /// Pure shape test on the first value of FlatType: TRUE if it is TypeModifier applied to
        /// exactly one argument. The frame that binds LetterX only proves the match and is then
        /// discarded.
        /// </summary>
        public Flowable HasSolutionForHead(Environment env, Globals globals)
        {
            Sexp flatType = env.lookupVariable(SymbolCatalog.FlatTypeSymbol).getHead();
            Frame emptyFrame = PairFrame.nil;
            if (IsEmpty(MatchHeadArgs(flatType, emptyFrame, env, globals)))
                return Globals.FALSE;
            return Globals.TRUE;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a TypeModifier form; otherwise
        /// the cast result's cdr is the form's argument list.
        /// </summary>
        public Flowable MatchHeadArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only for a one-item list; nil or a list with a second item yields the empty
        /// stream. Example: (int) binds LetterX to int, while () and (int x) fail.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, exp.car));
        }

        /// <summary>
        /// Same test as HasSolutionForHead, applied to the first value of AncestorType, so
        /// RunAlternativeClause must have defined AncestorType before this runs.
        /// </summary>
        public Flowable HasSolutionForTail(Environment env, Globals globals)
        {
            Sexp ancestorType = env.lookupVariable(SymbolCatalog.AncestorTypeSymbol).getHead();
            Frame emptyFrame = PairFrame.nil;
            if (IsEmpty(MatchTailArgs(ancestorType, emptyFrame, env, globals)))
                return Globals.FALSE;
            return Globals.TRUE;
        }

        /// <summary>
        /// Same TypeModifier functor check as MatchHeadArgs, here for the AncestorType side.
        /// </summary>
        public Flowable MatchTailArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindSingleTailArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same one-argument rule as BindSingleArgument, again binding LetterX; only success or
        /// failure is used.
        /// </summary>
        public Flowable BindSingleTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, exp.car));
        }

        /// <summary>
        /// Continuation 25 after ReduceTrueBranch: after the constant check it returns FALSE for
        /// FALSE and the value itself otherwise, so a concrete TypeExtends result passes through
        /// unchanged.
        /// </summary>
        public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (ReferenceEquals(arg, Globals.FALSE))
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// Finds the ancestor of TypeName: GetCompleteName(TypeModifier(TypeName)) goes to
        /// GetAncestorAllSources and only the first solution is kept. That ancestor must be
        /// TypeModifier(T) with one argument, otherwise the result is Nil; on a match the T binding
        /// is adjoined and ContinueWithBinding computes the result.
        /// </summary>
        public Flowable BuildRuleBinding(Environment env, Globals globals)
        {
            var getAncestor = env.lookupVariable(SymbolCatalog.GetAncestorAllSourcesSymbol);
            var getCompleteName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Nil), NoExpression, globals);
            var completeName = getCompleteName.apply(typeModifier.crossCons(Nil), NoExpression, globals);
            Sexp ancestor = getAncestor.apply(completeName.crossCons(Nil), NoExpression, globals).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable matches = MatchConsequentArgs(ancestor, emptyFrame, env, globals);
            if (IsEmpty(matches))
                return Nil;
            // adjoin returns an environment holding the T binding; only the local parameter is
            // reassigned, so T is looked up through this adjoined environment in
            // ContinueWithBinding.
            env = env.adjoin(HeadFrame(matches));
            return ContinueWithBinding(env, globals);
        }

        /// <summary>
        /// Side effect first: JustName, defined by the caller before this runs, is set to the bare
        /// T. The return value is GetCompleteName(TypeModifier(T)), which the caller stores as
        /// Ancestor, so Ancestor holds the complete name while JustName keeps the unwrapped term.
        /// </summary>
        public Flowable ContinueWithBinding(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.JustNameSymbol, env.lookupVariable(SymbolCatalog.LetterTSymbol)).forceAllSolutions();
            var getCompleteName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.LetterTSymbol).crossCons(Nil), NoExpression, globals);
            return getCompleteName.apply(typeModifier.crossCons(Nil), NoExpression, globals);
        }

        /// <summary>
        /// Ancestor shape check: a TypeModifier form whose single argument is bound to LetterT by
        /// BindConsequentArgument.
        /// </summary>
        public Flowable MatchConsequentArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindConsequentArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Nil or multi-argument lists fail, so only TypeModifier(T) with exactly one argument
        /// reaches ContinueWithBinding; every other ancestor becomes Nil.
        /// </summary>
        public Flowable BindConsequentArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.LetterTSymbol, exp.car));
        }

        /// <summary>
        /// Entry binder for closure 2: exactly two arguments, bound in order to TypeName and Pme;
        /// any other count yields the empty stream.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.PmeSymbol, exp.car));
            return frame;
        }

        /// <summary>
        /// Closure 2 body, a variant of closure 3 without a member type. JustName is defined as the
        /// placeholder first because ComputeListGoalTerm assigns it; types for which
        /// IsUserControl(TypeModifier(TypeName)) is FALSE get FALSE at once.
        /// </summary>
        public Flowable ProcessListGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.JustNameSymbol, VbTokenTable.PlaceholderAtom)).forceAllSolutions();
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Nil), NoExpression, globals);
            var isUserControl = env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(typeModifier.crossCons(Nil), NoExpression, globals);
            return IsFalse(isUserControl) ? Globals.FALSE : ProcessListGoalTail(env, globals);
        }

        /// <summary>
        /// Defines Ancestor as the ancestor's complete name or Nil, and a Nil ancestor yields
        /// FALSE. If PropertiesTable has an entry for Ancestor.Pme the answer is TRUE without any
        /// type comparison; otherwise IsPropDefInAncestor is asked with JustName and Pme.
        /// </summary>
        public Flowable ProcessListGoalTail(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.AncestorSymbol, ComputeListGoalTerm(env, globals))).forceAllSolutions();
            Flowable hasAncestor = Not(env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(Nil), NoExpression, globals));
            if (IsFalse(hasAncestor))
                return Globals.FALSE;

            var ancestorMember = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorSymbol).crossCons(((Sexp)VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil))), NoExpression, globals);
            var memberHash = env.lookupVariable(SymbolCatalog.GetHashSymbol).apply(ancestorMember.crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil)), NoExpression, globals);
            Flowable ancestorDefinesMember = Not(env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(memberHash.crossCons(Nil), NoExpression, globals));
            return IsFalse(ancestorDefinesMember)
                ? env.lookupVariable(SymbolCatalog.IsPropDefInAncestorSymbol).apply(env.lookupVariable(SymbolCatalog.JustNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Nil)), NoExpression, globals)
                : Globals.TRUE;
        }

        /// <summary>
        /// Same ancestor lookup as BuildRuleBinding with its own matcher chain binding LetterT;
        /// returns Nil when the first ancestor solution is not TypeModifier applied to exactly one
        /// argument.
        /// </summary>
        public Flowable ComputeListGoalTerm(Environment env, Globals globals)
        {
            var getAncestor = env.lookupVariable(SymbolCatalog.GetAncestorAllSourcesSymbol);
            var getCompleteName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Nil), NoExpression, globals);
            var completeName = getCompleteName.apply(typeModifier.crossCons(Nil), NoExpression, globals);
            Sexp ancestor = getAncestor.apply(completeName.crossCons(Nil), NoExpression, globals).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable matches = MatchListGoalArgs(ancestor, emptyFrame, env, globals);
            if (IsEmpty(matches))
                return Nil;
            env = env.adjoin(HeadFrame(matches));
            return ContinueListGoal(env, globals);
        }

        /// <summary>
        /// Sets JustName to T before returning GetCompleteName(TypeModifier(T)), exactly as
        /// ContinueWithBinding does for closure 3.
        /// </summary>
        public Flowable ContinueListGoal(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.JustNameSymbol, env.lookupVariable(SymbolCatalog.LetterTSymbol)).forceAllSolutions();
            var getCompleteName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var typeModifier = env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.LetterTSymbol).crossCons(Nil), NoExpression, globals);
            return getCompleteName.apply(typeModifier.crossCons(Nil), NoExpression, globals);
        }

        /// <summary>
        /// TypeModifier functor check for the closure 2 ancestor; its argument list goes to
        /// BindListGoalArgument.
        /// </summary>
        public Flowable MatchListGoalArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindListGoalArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// A one-argument list binds LetterT; nil or longer lists fail, which makes
        /// ComputeListGoalTerm return Nil.
        /// </summary>
        public Flowable BindListGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.LetterTSymbol, exp.car));
        }

        /// <summary>
        /// Entry binder for closure 1: exactly two arguments, bound to ListArg, the items still to
        /// convert, and Res, the accumulated result; other counts yield the empty stream.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(SymbolCatalog.ListArgSymbol, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ResSymbol, exp.car));
            return frame;
        }

        /// <summary>
        /// Closure 1 body, one step of an accumulating walk over ListArg. Elem is defined as Nil
        /// first so ProcessSelectorTail can assign it. When IsEmptySegment says ListArg is empty
        /// the accumulator Res is the answer; otherwise the first item is converted and the walk
        /// continues.
        /// </summary>
        public Flowable ProcessSelectorGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ElemSymbol, Nil)).forceAllSolutions();
            Flowable hasArguments = Not(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ListArgSymbol).crossCons(Nil), NoExpression, globals));
            return IsFalse(hasArguments) ? env.lookupVariable(SymbolCatalog.ResSymbol) : ProcessSelectorTail(env, globals);
        }

        /// <summary>
        /// Sets Elem to the first item of ListArg and defines ElemStr from ChooseSelectorClause,
        /// then NewRes as Res extended by ElemStr. It then applies GetArgTypeList to
        /// SegmentRest(ListArg) and NewRes, so the walk goes on through whatever GetArgTypeList is
        /// bound to. Example: items a1, a2 with an empty Res give NewRes = Segment(s1), then a call
        /// with the rest (a2) and that segment.
        /// </summary>
        public Flowable ProcessSelectorTail(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.ElemSymbol, env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.ListArgSymbol).crossCons(Nil), NoExpression, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ElemStrSymbol, ChooseSelectorClause(env, globals))).forceAllSolutions();

            var isResultEmpty = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ResSymbol).crossCons(Nil), NoExpression, globals);
            Flowable newResult;
            // IsFalse here means Res already has items: its contents and those of Segment(ElemStr)
            // are joined by crossAppend into a new Segment. The else branch starts a fresh
            // one-item segment.
            if (IsFalse(isResultEmpty))
            {
                var segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
                var element = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemStrSymbol).crossCons(Nil), NoExpression, globals);
                newResult = segment.apply(env.lookupVariable(SymbolCatalog.ResSymbol).crossAppend(element.crossAppend(Nil)), NoExpression, globals);
            }
            else
            {
                newResult = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemStrSymbol).crossCons(Nil), NoExpression, globals);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.NewResSymbol, newResult)).forceAllSolutions();

            var getArgTypeList = env.lookupVariable(SymbolCatalog.GetArgTypeListSymbol);
            var rest = env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.ListArgSymbol).crossCons(Nil), NoExpression, globals);
            return getArgTypeList.apply(rest.crossCons(env.lookupVariable(SymbolCatalog.NewResSymbol).crossCons(Nil)), NoExpression, globals);
        }

        /// <summary>
        /// Turns one argument term into a string. Arg(ByVal(), T, N) gives ValueMarker followed by
        /// GetStr of T; Arg(T, N) gives ReadMarker followed by GetStr of T; any other term gives
        /// the placeholder atom. The two patterns need three and two arguments respectively, so at
        /// most one of them can match.
        /// </summary>
        public Flowable ChooseSelectorClause(Environment env, Globals globals)
        {
            Sexp element = env.lookupVariable(SymbolCatalog.ElemSymbol).getHead();
            Frame emptyFrame = PairFrame.nil;

            Flowable matches = MatchSelectorSecondArgs(element, emptyFrame, env, globals);
            if (!IsEmpty(matches))
            {
                env = env.adjoin(HeadFrame(matches));
                var stringAppend = env.lookupVariable(SymbolCatalog.StringAppendSymbol);
                // GetStr is resolved on the T bound by the match and applied to no arguments; the
                // adjoined env is what makes LetterT visible here.
                var argumentType = MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, env.lookupVariable(SymbolCatalog.LetterTSymbol)).apply(NoArgs, NoExpression, globals);
                return stringAppend.apply(((Sexp)VbTokenTable.ValueMarker).crossCons(argumentType.crossCons(Nil)), NoExpression, globals);
            }

            matches = MatchSelectorFirstArgs(element, emptyFrame, env, globals);
            if (!IsEmpty(matches))
            {
                env = env.adjoin(HeadFrame(matches));
                var stringAppend = env.lookupVariable(SymbolCatalog.StringAppendSymbol);
                var argumentType = MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, env.lookupVariable(SymbolCatalog.LetterTSymbol)).apply(NoArgs, NoExpression, globals);
                return stringAppend.apply(((Sexp)VbTokenTable.ReadMarker).crossCons(argumentType.crossCons(Nil)), NoExpression, globals);
            }

            return VbTokenTable.PlaceholderAtom;
        }

        /// <summary>
        /// Arg functor check for the two-argument pattern; its argument list goes to
        /// BindSelectorPair.
        /// </summary>
        public Flowable MatchSelectorFirstArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindSelectorPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Length must be exactly 2: the first argument is bound to LetterT and the second to
        /// LetterN.
        /// </summary>
        public Flowable BindSelectorPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterTSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterNSymbol, exp.car));
            return cframe;
        }

        /// <summary>
        /// Arg functor check for the ByVal pattern; its arguments go to BindSelectorSecondArgs.
        /// </summary>
        public Flowable MatchSelectorSecondArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindSelectorSecondArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument must be ByVal() with no arguments; for each frame that yields,
        /// continuation 24 binds the remaining arguments through BindSelectorFrame. A nil list
        /// fails at once.
        /// </summary>
        public Flowable BindSelectorSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            Flowable matches = MatchSelectorHead(exp.car, cframe, env, globals);
            return matches.flatmap(Continuation(24, exp.cdr, env, globals));
        }

        /// <summary>
        /// Continuation 24: after ByVal() exactly two items must remain, bound to LetterT and
        /// LetterN, giving three arguments in all for this pattern.
        /// </summary>
        public Flowable BindSelectorFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterTSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterNSymbol, exp.car));
            return cframe;
        }

        /// <summary>
        /// ByVal functor check; CheckSelectorEnd lets the frame through only when the form has no
        /// arguments.
        /// </summary>
        public Flowable MatchSelectorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByValModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return CheckSelectorEnd(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An empty argument list passes the frame unchanged; any argument makes the ByVal pattern
        /// fail.
        /// </summary>
        public Flowable CheckSelectorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry binder for closure 0: exactly one argument, the declaration term, bound to Decl;
        /// any other count yields the empty stream.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return frame.addBinding(new Binding(SymbolCatalog.DeclSymbol, exp.car));
        }

        /// <summary>
        /// Closure 0 body. It defines six variables with neutral values: PmeClass, PmeName and
        /// ReturnType as Nil, AccessType as the placeholder that access prefixes are appended to,
        /// ArgTypes as an empty segment, and PruebaSignature as Nil. DispatchClauseKind then fills
        /// them through setVariable, so these definitions must come first.
        /// </summary>
        public Flowable ProcessRuleSetup(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.PmeClassSymbol, Nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.AccessTypeSymbol, VbTokenTable.PlaceholderAtom)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.PmeNameSymbol, Nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ReturnTypeSymbol, Nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ArgTypesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(NoArgs, NoExpression, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.PruebaSignatureSymbol, Nil)).forceAllSolutions();
            // Forced only for its side effects; its return value is discarded, and when no
            // declaration shape matches the variables keep the neutral values defined above.
            DispatchClauseKind(env, globals).forceAllSolutions();

            // A non-null PruebaSignature is returned as it stands; a null one leads to building
            // the signature from the parts below.
            var isSignatureNull = env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.PruebaSignatureSymbol).crossCons(Nil), NoExpression, globals);
            if (IsFalse(isSignatureNull))
                return env.lookupVariable(SymbolCatalog.PruebaSignatureSymbol);
            // PmeSignatureModifier receives the parts in the order class, access, name, return
            // type, argument types; reordering these crossCons calls changes the built term.
            return env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(
                env.lookupVariable(SymbolCatalog.PmeClassSymbol).crossCons(
                    env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(
                        env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(
                                env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Nil))))),
                NoExpression, globals);
        }

        /// <summary>
        /// Tries four declaration shapes in a fixed order and runs the handler of the first that
        /// matches, with only its first frame: Property goes to ProcessFinalGoal, SubDecl (both
        /// interleaved alternatives) to ProcessAssertionGoal, PropAssignment(Assign(Dot(X,
        /// Id(name)), Z)) to ProcessNegationGoal, and PropId(Id(name)) to ProcessCutGoal. Any other
        /// term returns the placeholder atom and sets nothing.
        /// </summary>
        public Flowable DispatchClauseKind(Environment env, Globals globals)
        {
            Sexp declaration = env.lookupVariable(SymbolCatalog.DeclSymbol).getHead();
            Frame emptyFrame = PairFrame.nil;

            Flowable matches = ResolveFinalHead(declaration, emptyFrame, env, globals);
            if (!IsEmpty(matches))
                return ProcessFinalGoal(env.adjoin(HeadFrame(matches)), globals);

            matches = InterleaveRuleAlternatives(declaration, emptyFrame, env, globals);
            if (!IsEmpty(matches))
                return ProcessAssertionGoal(env.adjoin(HeadFrame(matches)), globals);

            matches = MatchNegationHead(declaration, emptyFrame, env, globals);
            if (!IsEmpty(matches))
                return ProcessNegationGoal(env.adjoin(HeadFrame(matches)), globals);

            matches = MatchCutHead(declaration, emptyFrame, env, globals);
            if (!IsEmpty(matches))
                return ProcessCutGoal(env.adjoin(HeadFrame(matches)), globals);

            return VbTokenTable.PlaceholderAtom;
        }

        /// <summary>
        /// Handler for PropId(Id(OrigPropName)), where LeftSideType is
        /// TypeModifier(CurrentModuleName). It builds PropCompleteName, marks PmeClass as a
        /// property, appends GetPrefix when PropertiesTable records a getter for that name and
        /// SetPrefix when it records a setter or a let, then sets PmeName, ReturnType and an empty
        /// ArgTypes. The get test runs first, so GetPrefix precedes SetPrefix in AccessType.
        /// </summary>
        public Flowable ProcessCutGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.LeftSideTypeSymbol, env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameSymbol).crossCons(Nil), NoExpression, globals))).forceAllSolutions();
            DefinePropertyCompleteName(env, globals);
            env.setVariable(SymbolCatalog.PmeClassSymbol, VbTokenTable.PropertyKeyword).forceAllSolutions();

            // HashMultiElemIncludes is applied to IsPropWithGet, PropCompleteName and
            // PropertiesTable; a non-FALSE answer makes the next statement append GetPrefix to
            // AccessType.
            var hasGet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithGetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            (IsFalse(hasGet) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.GetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            // The setter test is an 'or': continuation 23 (ReduceCutBranch) keeps a non-FALSE
            // answer and otherwise asks the same question for IsPropWithLet, so a property with
            // only a let still gets SetPrefix.
            var hasSet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            (IsFalse(hasSet.flatmap(Continuation(23, env, globals))) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.SetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            env.setVariable(SymbolCatalog.PmeNameSymbol, env.lookupVariable(SymbolCatalog.OrigPropNameSymbol)).forceAllSolutions();
            // Needs LeftSideType and OrigPropName, both set up above, to compute the return type.
            SetPropertyReturnType(env, globals);
            return env.setVariable(SymbolCatalog.ArgTypesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(NoArgs, NoExpression, globals));
        }

        /// <summary>
        /// Defines PropCompleteName as GetStr of LeftSideType, then DotSeparator, then
        /// OrigPropName, joined by StringAppend; LeftSideType must be defined before this call.
        /// </summary>
        private static void DefinePropertyCompleteName(Environment env, Globals globals)
        {
            var stringAppend = env.lookupVariable(SymbolCatalog.StringAppendSymbol);
            var leftSideName = MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, env.lookupVariable(SymbolCatalog.LeftSideTypeSymbol)).apply(NoArgs, NoExpression, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.PropCompleteNameSymbol, stringAppend.apply(leftSideName.crossCons(((Sexp)VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.OrigPropNameSymbol).crossCons(Nil))), NoExpression, globals))).forceAllSolutions();
        }

        /// <summary>
        /// Sets ReturnType to GetStr of the flattened type that GetDotType reports for member
        /// Id(OrigPropName) on LeftSideType, with FALSE as third argument. If IsString says the
        /// result is not a string, ReturnType falls back to the placeholder atom, so it ends up
        /// either a string or the placeholder.
        /// </summary>
        private static void SetPropertyReturnType(Environment env, Globals globals)
        {
            var getFlattenType = env.lookupVariable(SymbolCatalog.GetFlattenTypeSymbol);
            var getDotType = MUtils.the_sexecuting(SymbolCatalog.GetDotTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol));
            var leftSideType = env.lookupVariable(SymbolCatalog.LeftSideTypeSymbol);
            var propertyId = env.lookupVariable(SymbolCatalog.IdModifierSymbol).apply(env.lookupVariable(SymbolCatalog.OrigPropNameSymbol).crossCons(Nil), NoExpression, globals);
            var dotType = getDotType.apply(leftSideType.crossCons(propertyId.crossCons(((Sexp)Globals.FALSE).crossCons(Nil))), NoExpression, globals);
            var flattenType = getFlattenType.apply(dotType.crossCons(Nil), NoExpression, globals);
            env.setVariable(SymbolCatalog.ReturnTypeSymbol, MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, flattenType).apply(NoArgs, NoExpression, globals)).forceAllSolutions();

            Flowable isNotString = Not(env.lookupVariable(SymbolCatalog.IsStringSymbol).apply(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(Nil), NoExpression, globals));
            (IsFalse(isNotString) ? Globals.TRUE : env.setVariable(SymbolCatalog.ReturnTypeSymbol, VbTokenTable.PlaceholderAtom)).forceAllSolutions();
        }

        /// <summary>
        /// Continuation 23: a non-FALSE setter result is returned unchanged; for FALSE, the let
        /// test's result is passed on to ReduceFalseCut (label 22).
        /// </summary>
        public Flowable ReduceCutBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (!ReferenceEquals(arg, Globals.FALSE))
                return arg;
            var hasLet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            return hasLet.flatmap(Continuation(22, env, globals));
        }

        /// <summary>
        /// Continuation 22: returns FALSE for FALSE and the let result otherwise, after the
        /// constant check.
        /// </summary>
        public Flowable ReduceFalseCut(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (ReferenceEquals(arg, Globals.FALSE))
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// PropId form with exactly one argument, which must itself be Id with exactly one
        /// argument; that innermost value is bound to OrigPropName.
        /// </summary>
        public Flowable MatchCutHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropIdModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchCutArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Only a one-item argument list goes on to the inner Id check; nil or longer lists fail.
        /// </summary>
        public Flowable MatchCutArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return MatchCutAtom(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Id functor check on the single PropId argument.
        /// </summary>
        public Flowable MatchCutAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindCutVariable(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds OrigPropName when Id has exactly one argument; nil or longer lists fail.
        /// </summary>
        public Flowable BindCutVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.OrigPropNameSymbol, exp.car));
        }

        /// <summary>
        /// Handler for PropAssignment(Assign(Dot(X, Id(OrigPropName)), Z)). It follows the same
        /// steps as ProcessCutGoal, except that LeftSideType is the type that the SymbolTable's
        /// GetType reports for the object expression X, and the setter 'or' runs through
        /// continuations 21 and 20.
        /// </summary>
        public Flowable ProcessNegationGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.LeftSideTypeSymbol, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.LetterXSymbol).crossCons(Nil), NoExpression, globals))).forceAllSolutions();
            DefinePropertyCompleteName(env, globals);
            env.setVariable(SymbolCatalog.PmeClassSymbol, VbTokenTable.PropertyKeyword).forceAllSolutions();

            var hasGet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithGetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            (IsFalse(hasGet) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.GetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            var hasSet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            (IsFalse(hasSet.flatmap(Continuation(21, env, globals))) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.SetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            env.setVariable(SymbolCatalog.PmeNameSymbol, env.lookupVariable(SymbolCatalog.OrigPropNameSymbol)).forceAllSolutions();
            SetPropertyReturnType(env, globals);
            return env.setVariable(SymbolCatalog.ArgTypesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(NoArgs, NoExpression, globals));
        }

        /// <summary>
        /// Continuation 21: keeps a non-FALSE setter result, otherwise tests IsPropWithLet for
        /// PropCompleteName and passes that to ReduceNegationFalse (label 20).
        /// </summary>
        public Flowable ReduceNegationBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (!ReferenceEquals(arg, Globals.FALSE))
                return arg;
            var hasLet = env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Nil))), NoExpression, globals);
            return hasLet.flatmap(Continuation(20, env, globals));
        }

        /// <summary>
        /// Continuation 20: returns FALSE for FALSE and the let result otherwise, after the
        /// constant check.
        /// </summary>
        public Flowable ReduceNegationFalse(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (ReferenceEquals(arg, Globals.FALSE))
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// PropAssignment functor check; its single argument must be an Assign form.
        /// </summary>
        public Flowable MatchNegationHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropAssignmentModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchNegationArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly one PropAssignment argument is accepted; nil or longer lists fail.
        /// </summary>
        public Flowable MatchNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return MatchNegationAtom(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Assign functor check; its arguments go to BindNegationArgs.
        /// </summary>
        public Flowable MatchNegationAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindNegationArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first Assign argument must be Dot(X, Id(name)); for each frame from that match,
        /// continuation 19 requires exactly one further argument and binds it to LetterZ. Example:
        /// Assign(Dot(obj, Id(p)), v) binds X=obj, OrigPropName=p, Z=v.
        /// </summary>
        public Flowable BindNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            Flowable matches = MatchNegationFirst(exp.car, cframe, env, globals);
            return matches.flatmap(Continuation(19, exp.cdr, env, globals));
        }

        /// <summary>
        /// Continuation 19: exactly one item must follow the Dot form in the Assign arguments.
        /// </summary>
        public Flowable BindNegationFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.LetterZSymbol, exp.car));
        }

        /// <summary>
        /// Dot functor check on the first Assign argument.
        /// </summary>
        public Flowable MatchNegationFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindNegationFirstArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds LetterX to the first Dot argument, then requires exactly one more argument, the Id
        /// form; Dot with one or three arguments fails.
        /// </summary>
        public Flowable BindNegationFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return MatchNegationSecond(exp.car, cframe, env, globals);
        }

        public Flowable MatchNegationSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return BindNegationSecond(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindNegationSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.OrigPropNameSymbol, exp.car));
        }

        /// <summary>
        /// Handler for SubDecl forms. PmeClass is MethodKeyword unless TranslatingProp holds, in
        /// which case it is PropertyKeyword, and PmeName is Name. A Type that is null or an empty
        /// segment gives ReturnType the placeholder; otherwise ProcessAssertionCheck takes the
        /// type's string. ArgTypes becomes GetArgTypeList applied to Args and an empty Segment
        /// accumulator.
        /// </summary>
        public Flowable ProcessAssertionGoal(Environment env, Globals globals)
        {
            (IsFalse(env.lookupVariable(SymbolCatalog.TranslatingPropSymbol))
                ? env.setVariable(SymbolCatalog.PmeClassSymbol, VbTokenTable.MethodKeyword)
                : env.setVariable(SymbolCatalog.PmeClassSymbol, VbTokenTable.PropertyKeyword)).forceAllSolutions();
            env.setVariable(SymbolCatalog.PmeNameSymbol, env.lookupVariable(SymbolCatalog.NameSymbol)).forceAllSolutions();

            var isTypeNull = env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Nil), NoExpression, globals);
            // Compiled 'null or empty': continuation 18 keeps a non-FALSE IsNull answer and
            // otherwise checks IsEmptySegment(Type) through continuation 17; Not then turns the
            // combined answer into hasType.
            Flowable hasType = Not(isTypeNull.flatmap(Continuation(18, env, globals)));
            (IsFalse(hasType) ? env.setVariable(SymbolCatalog.ReturnTypeSymbol, VbTokenTable.PlaceholderAtom) : ProcessAssertionCheck(env, globals)).forceAllSolutions();

            var getArgTypeList = env.lookupVariable(SymbolCatalog.GetArgTypeListSymbol);
            var args = env.lookupVariable(SymbolCatalog.ArgsSymbol);
            var emptySegment = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(NoArgs, NoExpression, globals);
            return env.setVariable(SymbolCatalog.ArgTypesSymbol, getArgTypeList.apply(args.crossCons(emptySegment.crossCons(Nil)), NoExpression, globals));
        }

        /// <summary>
        /// Continuation 18: a non-FALSE IsNull result is returned unchanged; for FALSE the
        /// IsEmptySegment test on Type decides, via label 17.
        /// </summary>
        public Flowable ReduceAssertionBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (!ReferenceEquals(arg, Globals.FALSE))
                return arg;
            var isTypeEmpty = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Nil), NoExpression, globals);
            return isTypeEmpty.flatmap(Continuation(17, env, globals));
        }

        /// <summary>
        /// Continuation 17: returns FALSE for FALSE and the emptiness result otherwise, after the
        /// constant check.
        /// </summary>
        public Flowable ReduceAssertionFalse(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (ReferenceEquals(arg, Globals.FALSE))
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// Defines TypeElem from Type; when Type is a segment, as the SubDecl matchers bind it,
        /// only its first item is kept. ReturnType is GetStr of that item.
        /// </summary>
        public Flowable ProcessAssertionCheck(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.TypeElemSymbol, env.lookupVariable(SymbolCatalog.TypeSymbol))).forceAllSolutions();
            var isSegment = env.lookupVariable(SymbolCatalog.IsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.TypeElemSymbol).crossCons(Nil), NoExpression, globals);
            (IsFalse(isSegment) ? Globals.TRUE : env.setVariable(SymbolCatalog.TypeElemSymbol, env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.TypeElemSymbol).crossCons(Nil), NoExpression, globals))).forceAllSolutions();
            return env.setVariable(SymbolCatalog.ReturnTypeSymbol, MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, env.lookupVariable(SymbolCatalog.TypeElemSymbol)).apply(NoArgs, NoExpression, globals));
        }

        /// <summary>
        /// SubDecl matching has two alternatives: ResolveSpanHead, whose pattern ends with label
        /// statements and one statement, runs now, while ResolveRuleAlternatives, with a
        /// default-property run and nothing after the argument list, is wrapped in promise 16.
        /// interleave merges their solutions and DispatchClauseKind uses the first.
        /// </summary>
        public Flowable InterleaveRuleAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable firstAlternative = ResolveSpanHead(exp, cframe, env, globals);
            return firstAlternative.interleave(Promise(16, exp, initialFrame, env, globals));
        }

        /// <summary>
        /// Promise 16 body: runs the second SubDecl alternative with the expression and frame saved
        /// when the promise was made.
        /// </summary>
        public Flowable ForwardRuleAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ResolveRuleAlternatives(exp, cframe, env, globals);
        }

        /// <summary>
        /// Pattern SubDecl(attributes..., renames..., defaults..., modifiers..., type..., Name,
        /// ArgList(args...)). The first four runs are matched greedily by element tests, then the
        /// type run is split lazily so that exactly Name and the ArgList remain after it.
        /// </summary>
        public Flowable ResolveRuleAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolveRuleBody(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolveRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return SegmentRuleBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy run bound to Attributes: consumes leading items while each passes the VbAttribute
        /// type test, moving the SegmentAtom's end past each one, then hands the rest to the
        /// renames run. The new SegmentAtom spans iseg up to exp, so a call resumed through
        /// continuation 15 already covers the items consumed. The run never gives back items to let
        /// the later parts match.
        /// </summary>
        public Flowable SegmentRuleBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Element tests see elementFrame, while the Attributes binding is added to cframe,
            // which is the frame that continues; when a test yields several frames, each resumes
            // here through continuation 15.
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.AttributesSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckTypeRuleHead(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(15, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            // The rest of the list is matched with cframe, the frame that carries the Attributes
            // binding.
            return ResolveSegmentTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// AMHelper.isType decides whether exp counts as a VbAttribute; on success the frame passes
        /// through unchanged.
        /// </summary>
        public Flowable CheckTypeRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbAttributeSymbol, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable ResolveSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy run bound to IsRenames, consuming RenamesTo forms. Each element's frame feeds the
        /// next test, so the first RenamesTo binds LetterS to its argument list and every later one
        /// in the run must repeat that list exactly (MatchBoundSegment).
        /// </summary>
        public Flowable ConsumeSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenamesSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolveSegmentHead(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(14, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return FinishSegmentTail(exp, cframe, env, globals);
        }

        public Flowable ResolveSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ResolveRemainderHead(exp, cframe, env, globals);
        }

        public Flowable FinishSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy run bound to IsDefault, consuming DefaultProp forms that have no arguments;
        /// several frames resume it through continuation 13.
        /// </summary>
        public Flowable ConsumeSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IsDefaultSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolveSegmentElement(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(13, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return ResolveSegmentRest(exp, cframe, env, globals);
        }

        public Flowable ResolveSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ResolveSegmentRemainder(exp, cframe, env, globals);
        }

        public Flowable ResolveSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy run bound to Modifiers, consuming items that pass the VbModifier type test;
        /// several frames resume it through continuation 12.
        /// </summary>
        public Flowable ConsumeSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModifiersSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckTypeSegmentHead(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(12, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return FinishSegmentRest(exp, cframe, env, globals);
        }

        public Flowable CheckTypeSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbModifierSymbol, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable FinishSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSegmentPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy run bound to Type: it starts empty and at each position asks ResolvePrefixTail
        /// whether the remaining items are exactly Name and an ArgList form. A success is returned
        /// interleaved with promise 11, which resumes one item further with the frame saved before
        /// the Type binding; a failure extends the run. Example: (t1 n (ArgList a)) fails at t1,
        /// then gives Type=(t1), Name=n, Args=(a).
        /// </summary>
        public Flowable ConsumeSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolvePrefixTail(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return matches.interleave(Promise(11, exp, iseg, outerFrame, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop the whole list is in Type and the tail check runs on nil, where it
            // fails, so a list lacking a trailing Name and ArgList yields the empty stream.
            return ResolvePrefixTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two items: the first is bound to Name and the second must be an ArgList
        /// form; shorter or longer remainders fail.
        /// </summary>
        public Flowable ResolvePrefixTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return ResolvePrefixHead(exp.car, cframe, env, globals);
        }

        public Flowable ResolvePrefixHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgListModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolvePrefixArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolvePrefixArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPrefixRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Args to a segment covering every argument of the ArgList form, from exp to the end
        /// of the list, with NoArgs as the end marker; this step cannot fail.
        /// </summary>
        public Flowable BindPrefixRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.ArgsSymbol, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// DefaultProp functor check; CheckSegmentEnd accepts the form only when it has no
        /// arguments.
        /// </summary>
        public Flowable ResolveSegmentRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultPropModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return CheckSegmentEnd(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// RenamesTo functor check; its argument list is matched against the segment variable
        /// LetterS.
        /// </summary>
        public Flowable ResolveRemainderHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesToModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchRemainderAtoms(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// If LetterS is already bound in this frame, the arguments must equal the bound segment;
        /// otherwise they become its first binding.
        /// </summary>
        public Flowable MatchRemainderAtoms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.LetterSSymbol) != null)
                return MatchBoundSegment(exp, cframe, env, globals);
            return ConsumeRemainderAtoms(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy LetterS binding. Inside the loop exp is never nil, so the terminator check fails
        /// there, and the match succeeds only after the loop with LetterS covering every argument;
        /// an empty argument list binds an empty segment.
        /// </summary>
        public Flowable ConsumeRemainderAtoms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckSegmentTerminator(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return matches.interleave(Promise(10, exp, iseg, outerFrame, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return CheckSegmentTerminator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares the arguments item by item with equalp against the bound segment, from its
        /// start up to its end marker, then requires the arguments to stop there. Example: S bound
        /// to (a b) accepts (a b) but rejects (a), (a c) and (a b c). A LetterS value that is not a
        /// SegmentAtom raises an exception.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp bound = cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue();
            if (!(bound is SegmentAtom))
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            SegmentAtom segment = (SegmentAtom)bound;
            Compound end = segment.getEnd();
            Compound current = segment.getStart();
            while (!ReferenceEquals(current, end))
            {
                if (IsNil(exp) || !exp.car.equalp(current.car))
                    return KStream.theEmptyStream;
                current = current.cdr;
                exp = exp.cdr;
            }
            return CheckBoundSegmentEnd(exp, cframe, env, globals);
        }

        public Flowable CheckBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty remainder, which is what makes the LetterS run take every
        /// argument.
        /// </summary>
        public Flowable CheckSegmentTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Pattern SubDecl(attributes..., renames..., modifiers..., type..., Name,
        /// ArgList(args...), labelStatements..., Statement). Unlike the other alternative it has no
        /// default-property run, and exactly one item must follow the label statements.
        /// </summary>
        public Flowable ResolveSpanHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolveSpanTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolveSpanTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSpanBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy Attributes run, the same as SegmentRuleBody but resuming through continuation 9.
        /// </summary>
        public Flowable ConsumeSpanBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.AttributesSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckTypeSpanHead(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(9, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return FinishSpanBody(exp, cframe, env, globals);
        }

        public Flowable CheckTypeSpanHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbAttributeSymbol, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable FinishSpanBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSpanRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy IsRenames run as in ConsumeSegmentTail, resumed through continuation 8; repeated
        /// RenamesTo forms must again carry the same arguments.
        /// </summary>
        public Flowable ConsumeSpanRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenamesSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolveSpanElement(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(8, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return FinishSpanRest(exp, cframe, env, globals);
        }

        public Flowable ResolveSpanElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ResolveSpanSegment(exp, cframe, env, globals);
        }

        public Flowable FinishSpanRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSpanPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy Modifiers run using the VbModifier test, resumed through continuation 7; this
        /// alternative moves straight from here to the lazy Type run.
        /// </summary>
        public Flowable ConsumeSpanPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModifiersSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckTypeSpanPrefix(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                    break;
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                    return matches.flatmap(Continuation(7, exp, iseg, env, globals));
                elementFrame = HeadFrame(matches);
                segment.setEnd(exp);
            }
            return FinishSpanPrefix(exp, cframe, env, globals);
        }

        public Flowable CheckTypeSpanPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbModifierSymbol, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable FinishSpanPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSpanSuffix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy Type run as in ConsumeSegmentPrefix, but here items may follow the ArgList, so
        /// several split points can succeed; each success is interleaved with promise 6, which
        /// retries one item further.
        /// </summary>
        public Flowable ConsumeSpanSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolveSpanSuffixTail(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return matches.interleave(Promise(6, exp, iseg, outerFrame, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ResolveSpanSuffixTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Name to the first remaining item, requires an ArgList form next, and for each
        /// resulting frame continuation 5 matches whatever follows against the label-statement
        /// part.
        /// </summary>
        public Flowable ResolveSpanSuffixTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
                return KStream.theEmptyStream;
            Flowable matches = MatchSpanRemainder(exp.car, cframe, env, globals);
            return matches.flatmap(Continuation(5, exp.cdr, env, globals));
        }

        public Flowable ResolveSpanSuffixHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConsumeSpanTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy LabelStatements run, tried from empty upward; it succeeds only where exactly one
        /// item remains, which becomes Statement. Example: after the ArgList, (l1 l2 s) gives
        /// LabelStatements=(l1 l2) and Statement=s; no items at all fail.
        /// </summary>
        public Flowable ConsumeSpanTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LabelStatementsSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = ResolveSpanTailHead(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return matches.interleave(Promise(4, exp, iseg, outerFrame, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ResolveSpanTailHead(exp, cframe, env, globals);
        }

        public Flowable ResolveSpanTailHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !IsNil(exp.cdr))
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(SymbolCatalog.StatementSymbol, exp.car));
        }

        public Flowable MatchSpanRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgListModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolveSpanRemainderHead(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolveSpanRemainderHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSpanRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as BindPrefixRemainder: Args covers every ArgList argument and the step cannot
        /// fail.
        /// </summary>
        public Flowable BindSpanRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.ArgsSymbol, new SegmentAtom(exp, NoArgs)));
        }

        public Flowable ResolveSpanSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesToModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return MatchSpanSegment(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Span version of MatchRemainderAtoms: an existing LetterS binding must be matched
        /// exactly, otherwise a new one is made.
        /// </summary>
        public Flowable MatchSpanSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.LetterSSymbol) != null)
                return MatchBoundSpan(exp, cframe, env, globals);
            return ConsumeSpanSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Span version of ConsumeRemainderAtoms, resumed through promise 3; LetterS ends up
        /// covering all RenamesTo arguments.
        /// </summary>
        public Flowable ConsumeSpanSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, segment));
            while (!IsNil(exp))
            {
                Flowable matches = CheckSpanTerminator(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return matches.interleave(Promise(3, exp, iseg, outerFrame, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return CheckSpanTerminator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Span version of MatchBoundSegment, with the same item-by-item comparison and the same
        /// exception for a LetterS value that is not a SegmentAtom.
        /// </summary>
        public Flowable MatchBoundSpan(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp bound = cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue();
            if (!(bound is SegmentAtom))
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            SegmentAtom segment = (SegmentAtom)bound;
            Compound end = segment.getEnd();
            Compound current = segment.getStart();
            while (!ReferenceEquals(current, end))
            {
                if (IsNil(exp) || !exp.car.equalp(current.car))
                    return KStream.theEmptyStream;
                current = current.cdr;
                exp = exp.cdr;
            }
            return CheckSpanEnd(exp, cframe, env, globals);
        }

        public Flowable CheckSpanEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CheckSpanTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler for the Property form. PmeClass is PropertyKeyword. GetPrefix is appended when
        /// GetDecl differs from an empty SeqModifier() term, and SetPrefix when SetDecl or LetDecl
        /// differs from it, get first. PmeName is Name, ReturnType is GetStr of Type, and ArgTypes
        /// is GetArgTypeList applied to Params and an empty Segment accumulator.
        /// </summary>
        public Flowable ProcessFinalGoal(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.PmeClassSymbol, VbTokenTable.PropertyKeyword).forceAllSolutions();

            var isEqual = env.lookupVariable(SymbolCatalog.IsEqualSymbol);
            var getDeclaration = env.lookupVariable(SymbolCatalog.GetDeclSymbol);
            // An empty SeqModifier() term is the reference value: a GetDecl equal to it counts as
            // no getter.
            var noGet = env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(NoArgs, NoExpression, globals);
            Flowable hasGet = Not(isEqual.apply(getDeclaration.crossCons(noGet.crossCons(Nil)), NoExpression, globals));
            (IsFalse(hasGet) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.GetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            // The setter test is an 'or' with the let test, run through continuations 2 and 1.
            isEqual = env.lookupVariable(SymbolCatalog.IsEqualSymbol);
            var setDeclaration = env.lookupVariable(SymbolCatalog.SetDeclSymbol);
            var noSet = env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(NoArgs, NoExpression, globals);
            Flowable hasSet = Not(isEqual.apply(setDeclaration.crossCons(noSet.crossCons(Nil)), NoExpression, globals));
            (IsFalse(hasSet.flatmap(Continuation(2, env, globals))) ? Globals.TRUE : env.setVariable(SymbolCatalog.AccessTypeSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(((Sexp)VbTokenTable.SetPrefix).crossCons(Nil)), NoExpression, globals))).forceAllSolutions();

            env.setVariable(SymbolCatalog.PmeNameSymbol, env.lookupVariable(SymbolCatalog.NameSymbol)).forceAllSolutions();
            env.setVariable(SymbolCatalog.ReturnTypeSymbol, MUtils.the_sexecuting(SymbolCatalog.GetStrSymbol, env.lookupVariable(SymbolCatalog.TypeSymbol)).apply(NoArgs, NoExpression, globals)).forceAllSolutions();

            var getArgTypeList = env.lookupVariable(SymbolCatalog.GetArgTypeListSymbol);
            var parameters = env.lookupVariable(SymbolCatalog.ParamsSymbol);
            var emptySegment = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(NoArgs, NoExpression, globals);
            return env.setVariable(SymbolCatalog.ArgTypesSymbol, getArgTypeList.apply(parameters.crossCons(emptySegment.crossCons(Nil)), NoExpression, globals));
        }

        /// <summary>
        /// Continuation 2: a non-FALSE setter result is kept; for FALSE, LetDecl is compared with
        /// an empty SeqModifier() term and the answer passes to label 1.
        /// </summary>
        public Flowable ReduceFinalBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (!ReferenceEquals(arg, Globals.FALSE))
                return arg;
            var isEqual = env.lookupVariable(SymbolCatalog.IsEqualSymbol);
            var letDeclaration = env.lookupVariable(SymbolCatalog.LetDeclSymbol);
            var noLet = env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(NoArgs, NoExpression, globals);
            Flowable hasLet = Not(isEqual.apply(letDeclaration.crossCons(noLet.crossCons(Nil)), NoExpression, globals));
            return hasLet.flatmap(Continuation(1, env, globals));
        }

        /// <summary>
        /// Continuation 1: returns FALSE for FALSE and the let result otherwise, after the constant
        /// check.
        /// </summary>
        public Flowable ReduceFinalFalse(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (ReferenceEquals(arg, Globals.FALSE))
                return Globals.FALSE;
            return arg;
        }

        /// <summary>
        /// Property form: binds its first four arguments to Renames, Modifiers, Type and Name,
        /// matches the fifth as ArgList(params...), and through continuation 0 requires exactly
        /// three more, bound to GetDecl, SetDecl and LetDecl, eight arguments in all. A list that
        /// ends early fails at the first missing position.
        /// </summary>
        public Flowable ResolveFinalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropertyModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolveFinalArgs(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolveFinalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamesSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModifiersSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
                return KStream.theEmptyStream;
            Flowable matches = ResolveFinalTail(exp.car, cframe, env, globals);
            return matches.flatmap(Continuation(0, exp.cdr, env, globals));
        }

        /// <summary>
        /// Continuation 0: exactly three items must follow the ArgList, or the Property match
        /// fails.
        /// </summary>
        public Flowable BindFinalPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 3)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.GetDeclSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SetDeclSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetDeclSymbol, exp.car));
            return cframe;
        }

        public Flowable ResolveFinalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgListModifierSymbol);
            if (exp == null)
                return KStream.theEmptyStream;
            return ResolveFinalBody(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ResolveFinalBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFinalSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params covers every ArgList argument, with NoArgs as the end marker; this step cannot
        /// fail.
        /// </summary>
        public Flowable BindFinalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.ParamsSymbol, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// Dispatcher for every Continuation and Promise above; the label picks the step and state
        /// is unpacked in the order it was captured. Labels 24, 19, 15–12, 9–7, 5 and 0 receive a
        /// sub-match frame in arg; the Reduce labels treat arg as a condition; promise labels 16,
        /// 11, 10, 6, 4 and 3 ignore it. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 26:
                    result = ReduceTrueBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 25:
                    result = ReduceFalseBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 24:
                    result = BindSelectorFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                case 23:
                    result = ReduceCutBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 22:
                    result = ReduceFalseCut(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 21:
                    result = ReduceNegationBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 20:
                    result = ReduceNegationFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 19:
                    result = BindNegationFrame((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                case 18:
                    result = ReduceAssertionBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 17:
                    result = ReduceAssertionFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 16:
                    result = ForwardRuleAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    result = SegmentRuleBody((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 14:
                    result = ConsumeSegmentTail((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 13:
                    result = ConsumeSegmentBody((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 12:
                    result = ConsumeSegmentRest((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 11:
                    // Resuming a lazy run: it restarts one item past the position where the last
                    // match was found, with the frame saved before the run's binding.
                    result = ConsumeSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 10:
                    result = ConsumeRemainderAtoms(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    result = ConsumeSpanBody((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 8:
                    result = ConsumeSpanRest((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    result = ConsumeSpanPrefix((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                case 6:
                    result = ConsumeSpanSuffix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    result = ResolveSpanSuffixHead((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = ConsumeSpanTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    result = ConsumeSpanSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    result = ReduceFinalBranch(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 1:
                    result = ReduceFinalFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 0:
                    result = BindFinalPair((Compound)state[0], AsFrame(arg), (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Entry point when the closure is applied: closureid picks the argument binder and body,
        /// and the body runs in env adjoined with the first frame of the bindings.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                    bindings = BindTripleForm(args, env, globals);
                    if (!IsEmpty(bindings))
                        result = EvaluateGuardedForm(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case 2:
                    bindings = BindPairArguments(args, env, globals);
                    if (!IsEmpty(bindings))
                        result = ProcessListGoal(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case 1:
                    bindings = BindPairFrame(args, env, globals);
                    if (!IsEmpty(bindings))
                        result = ProcessSelectorGoal(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case 0:
                    bindings = BindSingleVariable(args, env, globals);
                    if (!IsEmpty(bindings))
                        result = ProcessRuleSetup(env.adjoin(HeadFrame(bindings)), globals);
                    break;
            }
            // When the arguments do not fit the binder, the outcome depends on the call-site
            // expression exp: the CallXOperator symbol yields the empty stream, any other symbol
            // is returned as the result, and anything else raises OutOfTheLanguageException.
            if (IsEmpty(bindings))
            {
                if (ReferenceEquals(exp, SymbolCatalog.CallXOperatorSymbol))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Returns a new closure with the same id bound to the given env; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MathFlowable(closureid, env, null);
        }
    }
}
