/*
 * Builds generated-code structures (segments, method declarations, calls and field declarations)
 * through five closure bodies chosen by closureid. Each call to apply runs a matcher on the
 * argument list, binds the matched parts in a new frame, then runs a generator in the closure's
 * environment extended with that frame. Body 0 assembles a form's initialization segment, mapping
 * body 1 over data-control binding definitions and body 2 over help context ids inside it, while
 * body 3 maps body 4 over the project's help component keys. Matchers signal failure by returning
 * KStream.theEmptyStream, which apply resolves against the call schema. Generators look up runtime
 * functions by well-known symbol and apply them to argument lists built with crossCons and
 * crossAppend.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// Closure atom whose closureid picks one of five match-and-generate bodies in apply. Instances
    /// with ids 1, 2 and 4 are created inside the generators of bodies 0 and 3 and handed to
    /// MapSegment, built on the same environment as the body that created them.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure5 : ClosureAtom {

        /// <summary>
        /// Selects the body run by apply: 0 form initialization, 1 data-control bind call, 2 help
        /// context id call, 3 help support fields, 4 one help component field. getcopy carries it
        /// over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Passes env to the base closure. The globals parameter is not stored, because apply and
        /// call receive globals on each invocation instead.
        /// </summary>
        public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Body 3 generator. It first defines Type in env as the help support component type name
        /// and forces that definition to run at once, before the mapping below can need it. The
        /// id-4 closure is built on this same env, which is how the later lookups of Type in
        /// DeclareHelpComponentField reach this definition.
        /// </summary>
        public Flowable GenerateHelpSupportFields(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(WellKnownSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VbUpgradeNameAtoms.HelpSupportComponentTypeName)))))
.forceAllSolutions();
            // MapSegment receives two arguments: the id-4 closure and the project's help component
            // keys. Body 4 accepts exactly one argument, which it binds to X.
            return env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new SpecialFormClosure5(4, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentProjectHelpComponentKeysSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Matcher for body 4. It succeeds only when exp is a list of exactly one element and
        /// returns a new frame that binds X to that element. For example, (k) gives {X: k}, while
        /// () or (k j) give theEmptyStream. The frame is returned as a Flowable so apply can
        /// compare it with the empty stream and take its head.
        /// </summary>
        public Flowable MatchXArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame. The result of addBinding is assigned back, so the
            // bound frame is what gets returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(rframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))))))))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(rframe))));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Body 4 generator. It only forwards to DeclareHelpComponentField, using the environment
        /// that already holds X.
        /// </summary>
        public Flowable ApplyHelpComponentKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return DeclareHelpComponentField(env, globals);
        }

        /// <summary>
        /// Defines Ref as GetHash applied to (X, CurrentProjectHelpComponent) and forces it
        /// immediately, so Ref is bound before the declaration below looks it up. It then returns a
        /// VariableList built from Private() and one Variable. That Variable's Var pairs Ref with
        /// the initial value New(UserType(Type), Param%()), and its declared type is
        /// UserType(Type). Type comes from the definition made in GenerateHelpSupportFields.
        /// </summary>
        public Flowable DeclareHelpComponentField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(WellKnownSymbols.RefSymbol, env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentProjectHelpComponentSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))))
.forceAllSolutions();
            // UserType(Type) is built twice here: once as the argument of New inside the
            // initializer, and once as the variable's declared type.
            return env.lookupVariable(WellKnownSymbols.VariableListSymbol).apply(env.lookupVariable(WellKnownSymbols.PrivateSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.VarSymbol).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(env.lookupVariable(WellKnownSymbols.InitValueSymbol).apply(env.lookupVariable(WellKnownSymbols.NewSymbol).apply(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Matcher for body 0. It uses the same one-element check as MatchXArgument but binds Name;
        /// for example, (f) gives {Name: f}, and any other length gives theEmptyStream.
        /// </summary>
        public Flowable MatchNameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(rframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car))))))))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(rframe))));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Body 0 generator. It returns one Segment whose contents are, in order: the
        /// create-instance code for Name, an optional data initialization method, an optional help
        /// initialization section, the popup-menu design code and the value of DisposeMethodVars.
        /// Each optional part is chosen by applying a no-argument predicate and comparing the head
        /// of its result with Globals.FALSE; any other head counts as true. When the head is false,
        /// an empty Segment() is appended in that place.
        /// </summary>
        public Flowable GenerateFormInitialization(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // When data controls are used, the code emits a protected void method named
            // InitializeDataName whose Seq body comes from MapSegment of body 1 over
            // DataControlBindingsDefinitions. That mapped result is passed to Seq with crossAppend
            // rather than crossCons, so it forms Seq's argument list instead of one nested
            // argument. When help is used, the controls from command dialogs come first, followed
            // by a protected void InitializeHelpName method that maps body 2 over
            // CurrentFormHelpContextIds. DisposeMethodVars is looked up, not applied, and appended
            // as it stands.
            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.GenerateCreateInstanceSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((env.lookupVariable(WellKnownSymbols.CurrentFormUsesVbDataControlSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals) : env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.MethodSymbol).apply(((Sexp)VbUpgradeNameAtoms.InitializeDataName).crossCons(env.lookupVariable(WellKnownSymbols.VoidPercentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ArgsSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new SpecialFormClosure5(1, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.DataControlBindingsDefinitionsSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ProtectedSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossAppend((env.lookupVariable(WellKnownSymbols.CurrentProjectUsesHelpSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals) : env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.GenerateHelpControlsFromCommandDialogsSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossAppend(env.lookupVariable(WellKnownSymbols.MethodSymbol).apply(((Sexp)VbUpgradeNameAtoms.InitializeHelpName).crossCons(env.lookupVariable(WellKnownSymbols.VoidPercentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ArgsSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new SpecialFormClosure5(2, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormHelpContextIdsSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ProtectedSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).crossAppend(env.lookupVariable(WellKnownSymbols.GenerateDesignFileCodeForPopupMenusSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossAppend(env.lookupVariable(WellKnownSymbols.DisposeMethodVarsSymbol).crossAppend((Flowable)Compound.nil))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Matcher for body 2. It requires exactly one argument and hands that element to
        /// MatchEpairFunctor together with an empty frame; rframe itself is never extended here.
        /// </summary>
        public Flowable MatchEpairArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchEpairFunctor((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car), rframe, env, globals)));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Checks that exp is headed by EpairSymbol. When wfeFunctorCheckExpression returns null
        /// the match fails. Otherwise its result is treated as a Compound, and the cdr (the parts
        /// after the functor) is matched next.
        /// </summary>
        public Flowable MatchEpairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.EpairSymbol)))))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))
 {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchEpairParts((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals)));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Succeeds only for exactly two parts, binding the first to Name and the second to Value
        /// in cframe. For example, parts (n v) give {Name: n, Value: v}, while one or three parts
        /// give theEmptyStream. The reassignments of exp walk down the list and leave it at its
        /// end.
        /// </summary>
        public Flowable MatchEpairParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp.Length()) == 2)) {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))))))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ValueSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))))))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe))));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Body 2 generator, reached either directly from apply or through call with label 0.
        /// AddHelpSupport() is applied first and all its solutions are forced; the result is
        /// discarded, and this happens before any code is built. The return value is a ResTo
        /// wrapping a single Call whose target and arguments depend on whether Value equals
        /// ZeroValue.
        /// </summary>
        public Flowable GenerateHelpContextIdCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(WellKnownSymbols.AddHelpSupportSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)))), globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable CHECK;
            // EqualPredicate is applied to (Value, ZeroValue), and any head other than
            // Globals.FALSE takes the first branch. For {Name: n} that branch yields
            // ResTo(Call(Id(SetHelpNavigatorMethodName), Id(n), Id(HelpNavigatorIndexValue))).
            if((env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.ValueSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.ZeroValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // The one-element compounds holding the method name and the index value are built
                // on first use and stored in VbUpgradeNameAtoms' cached fields. Later calls reuse
                // the same instances instead of allocating new ones.
                CHECK = env.lookupVariable(WellKnownSymbols.ResToSymbol).apply(env.lookupVariable(WellKnownSymbols.CallSymbol).apply(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply((Compound)(VbUpgradeNameAtoms.CachedCompound36 = (VbUpgradeNameAtoms.CachedCompound36 != null ? VbUpgradeNameAtoms.CachedCompound36 : new Compound((Sexp)VbUpgradeNameAtoms.SetHelpNavigatorMethodName, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply((Compound)(VbUpgradeNameAtoms.CachedCompound35 = (VbUpgradeNameAtoms.CachedCompound35 != null ? VbUpgradeNameAtoms.CachedCompound35 : new Compound((Sexp)VbUpgradeNameAtoms.HelpNavigatorIndexValue, (Compound)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            } else {
                // Otherwise the call targets SetHelpContextIdMethodName with Id(Name) and Value.
                // Value is passed as bound, not wrapped in IdKeyword as Name is.
                CHECK = env.lookupVariable(WellKnownSymbols.ResToSymbol).apply(env.lookupVariable(WellKnownSymbols.CallSymbol).apply(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply((Compound)(VbUpgradeNameAtoms.CachedCompound37 = (VbUpgradeNameAtoms.CachedCompound37 != null ? VbUpgradeNameAtoms.CachedCompound37 : new Compound((Sexp)VbUpgradeNameAtoms.SetHelpContextIdMethodName, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ValueSymbol).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(CHECK));
        }

        /// <summary>
        /// Matcher for body 1. It succeeds only for a single argument that is a SegmentAtom whose
        /// segment value has exactly three parts, and it returns the frame built by
        /// MatchBindingParts.
        /// </summary>
        public Flowable MatchBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parsedArgs;
            // CHECK is reused as the failure flag for each test in turn. Zero or several
            // arguments, a non-segment element, or an empty result from MatchBindingParts each end
            // in theEmptyStream.
            bool CHECK = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if(!(CHECK)) {
            CHECK = !((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom));
            if(!(CHECK)) {
            // The segment's contents, not the atom itself, are matched, so the three expected
            // parts are the elements inside the segment.
            parsedArgs = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchBindingParts((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car)).segmentValue()), rframe, env, globals)));
            CHECK = !(((parsedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if(!(CHECK)) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
            // On success, parsedArgs is the frame MatchBindingParts extended from the empty rframe
            // passed in; it becomes the result.
            rframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(parsedArgs))));
            } else {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(rframe))));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Binds the three parts, in order, to Control, DataControl and Field; for example, (c d f)
        /// gives {Control: c, DataControl: d, Field: f}. Any other length yields theEmptyStream.
        /// </summary>
        public Flowable MatchBindingParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp.Length()) == 3)) {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ControlSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))))))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.DataControlSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))))))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)).addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FieldSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))))))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe))));
            } else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KStream.theEmptyStream))));
            }
        }

        /// <summary>
        /// Body 1 generator. For {Control: c, DataControl: d, Field: f} it builds Call%(Dot(Id%(d),
        /// Id%(BindControlName)), Param%(Id%(c), f)). Field is passed as bound, not wrapped in Id%
        /// as the control is.
        /// </summary>
        public Flowable GenerateBindControlCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The one-element compound holding BindControlName is created on first use and kept in
            // CachedCompound38 for reuse.
            return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DataControlSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply((Compound)(VbUpgradeNameAtoms.CachedCompound38 = (VbUpgradeNameAtoms.CachedCompound38 != null ? VbUpgradeNameAtoms.CachedCompound38 : new Compound((Sexp)VbUpgradeNameAtoms.BindControlName, (Compound)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.FieldSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Creates new copy of the closure within a new environment. This method is used primarily 
        /// for continuation purposes.
        /// </summary>
        /// <param name="env">New environment for the current closure</param>
        /// <returns>A new copy of the current closure in the given environment</returns>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid but takes the new environment. Globals is passed as null,
            // which the constructor does not store anyway.
            return new SpecialFormClosure5(closureid, env, null);
        }

        /// <summary>
        /// Delayed part of the closure, as required by the Kablok Runtime library. This method is 
        /// called by InternalFunction when forced.
        /// </summary>
        /// <param name="label">Point to be executed within the closure code. Points are stored in
        /// the state Object[] of the calling function</param>
        /// <param name="state">State array of the calling function</param>
        /// <param name="arg">Compound structure of arguments to be resolved in the context of
        /// the function call</param>
        /// <returns>A Flowable (stream of Compounds) with the result of the function's execution</returns>
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Label 0 is the only label handled. It serves the path body 2 takes when the call
            // schema is CallXOperatorSymbol.
            Flowable rstream = null;
            switch(label){
                case 0:
                    // The head of arg is taken as the matched frame and adjoined to this closure's
                    // environment. The result passes through the static
                    // InternalFunction.addjoinresult before being cast back to an Environment.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    // state[0] holds the globals that apply placed in the state array when it
                    // created the GenericInternalFunction.
                    rstream = ((Flowable)(GenerateHelpContextIdCall((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(InternalFunction.addjoinresult), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
                    break;
            }
            return rstream;
        }

        /// <summary>
        /// Runs the closure body selected by the closure id on the given arguments.
        /// </summary>
        /// <param name="args">Compound structure of arguments to be resolved in the context of
        /// the function call</param>
        /// <param name="exp">Schema of the function call, to be used only if the function is a
        /// conditional closure</param>
        /// <returns>A Flowable (stream of Compounds) with the result of the function's execution</returns>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each case runs a matcher and, on success, runs its generator in env extended with
            // the head of the matched frame. cframes keeps the match result so the shared fallback
            // after the switch can detect failure by reference comparison with
            // KStream.theEmptyStream.
            Flowable rstream = null;
            Flowable cframes = null;
            switch(closureid){
                // Body 0 takes a single argument, which is bound to Name.
                case 0:
                    cframes = ((Flowable)(MatchNameArgument(args, env, globals)));
                    if(!((cframes == KStream.theEmptyStream))) {
                        rstream = ((Flowable)(GenerateFormInitialization((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframes.getHead()))), globals)));
                    }
                    break;
                // Body 1 is the closure that GenerateFormInitialization maps over
                // DataControlBindingsDefinitions.
                case 1:
                    cframes = ((Flowable)(MatchBindingSegment(args, env, globals)));
                    if(!((cframes == KStream.theEmptyStream))) {
                        rstream = ((Flowable)(GenerateBindControlCall((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframes.getHead()))), globals)));
                    }
                    break;
                // Body 2 is the closure that GenerateFormInitialization maps over
                // CurrentFormHelpContextIds. Its argument must be an EpairSymbol-headed compound
                // with a name and a value.
                case 2:
                    cframes = ((Flowable)(MatchEpairArgument(args, env, globals)));
                    if(!((cframes == KStream.theEmptyStream))) {
                        // Unless the call schema is CallXOperatorSymbol, the help context id call
                        // is built at once from the head frame.
                        if(!((exp == WellKnownSymbols.CallXOperatorSymbol))) {
                            rstream = ((Flowable)(GenerateHelpContextIdCall((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframes.getHead()))), globals)));
                        } else {
                            // Under CallXOperatorSymbol, the frames are flat-mapped through a
                            // GenericInternalFunction bound to this closure, label 0 and a state
                            // array holding globals. Generation therefore happens in call for each
                            // frame the stream yields.
                            rstream = ((Flowable)(((Flowable)(cframes)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}))))));
                        }
                    }
                    break;
                case 3:
                    // Body 3 takes no arguments: only the empty list matches. The empty PairFrame
                    // then serves both as the match result and as the frame adjoined to env. Any
                    // argument makes cframes empty, so the fallback below applies.
                    if(((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                        cframes = ((Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                        rstream = ((Flowable)(GenerateHelpSupportFields((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframes.getHead()))), globals)));
                    } else {
                        cframes = ((Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                    }
                    break;
                // Body 4 is the closure that GenerateHelpSupportFields maps over the project's
                // help component keys.
                case 4:
                    cframes = ((Flowable)(MatchXArgument(args, env, globals)));
                    if(!((cframes == KStream.theEmptyStream))) {
                        rstream = ((Flowable)(ApplyHelpComponentKey((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframes.getHead()))), globals)));
                    }
                    break;
            }
            // Shared failure handling for every body. Under CallXOperatorSymbol a failed match
            // yields no solutions. A symbol schema is returned unchanged as the result. Any other
            // schema raises OutOfTheLanguageException carrying that schema.
            if(((cframes == KStream.theEmptyStream))) {
                if(((exp == WellKnownSymbols.CallXOperatorSymbol))) {
                    rstream = ((Flowable)(KStream.theEmptyStream));
                } else if(((exp is SymbolAtom))) {
                    rstream = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return rstream;
        }
    }
}
