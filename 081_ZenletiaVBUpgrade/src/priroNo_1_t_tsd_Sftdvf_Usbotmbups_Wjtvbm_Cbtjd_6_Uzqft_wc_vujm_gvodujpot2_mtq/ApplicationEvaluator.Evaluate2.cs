/*
 * Rewrites a member access made inside a With block into a new expression, and matches the pattern
 * pieces that the rewrite reads from env. Evaluate2 binds NewIdName and MapParam in env, then uses
 * the type of the first element of the With expression stack to choose a MapDot access, a
 * let-style property call or EvaluateBody2. EvaluateBody2 in turn picks between a MapDot
 * assignment built from a CallMarker form and a set-style property call. Several of the remaining
 * methods are small matchers: each checks a functor marker or an argument count and returns either
 * a frame with one more binding or KStream.theEmptyStream for no match. Between them they bind
 * IdSymbol, FuncName, Params and Name, the symbols that Evaluate2, EvaluateBody2 and MatchHead
 * look up, while ExpandConjunction and EvaluateThenFlatten chain matches through flatmap
 * continuations.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq {
    public partial class ApplicationEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rewrites one member access inside a With block, where the With target is always the
        /// first element of the With expression stack. NewIdName and MapParam are bound into env
        /// first because every branch below reads them through env.lookupVariable. The final
        /// expression has three outcomes. If the target's type is not supported, it becomes a plain
        /// MapDot access. If it is supported and ComWithLet holds, it becomes a let-style property
        /// call. Otherwise EvaluateBody2 decides between the set-style and plain forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.NewIdName, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetRenamedReferenceName, env.lookupVariable(SymbolAtoms.RenamingTable)))).apply(env.lookupVariable(SymbolAtoms.FuncName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.MapParam, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(SymbolAtoms.FunctionArgs))).apply(env.lookupVariable(SymbolAtoms.FuncName).crossCons(env.lookupVariable(SymbolAtoms.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // The With target comes from applying GetFirstElementFromWithExpressionStack to an
            // empty list at each use, not from a local. Its type symbol goes through
            // GetCompleteName into IsNotSupportedType, and only a FALSE head counts as supported.
            // In the let-style branch the CallKeyword arguments are the ForceArgAndFillOpts
            // elements for the DotMarker form of the target and IdSymbol plus MapParam, then one
            // ResArrow form; NewIdName is used only there. When ComWithLet gives FALSE,
            // EvaluateBody2 runs unless Globals.TRUE's head equals FALSE. Example: an unsupported
            // target W with member P gives MapDot(type of W, P, EqualsMarker(NewVar,
            // ResultantValue)).
            return (env.lookupVariable(SymbolAtoms.IsNotSupportedType)).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(SymbolAtoms.ComWithLet))).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : this.EvaluateBody2(env, globals) : (env.lookupVariable(SymbolAtoms.CallKeyword)).apply((env.lookupVariable(SymbolAtoms.DotWithKeyword)).apply((env.lookupVariable(SymbolAtoms.IdKeyword)).apply((env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.NewIdName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.LetPropertyKind)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((env.lookupVariable(SymbolAtoms.ForceArgAndFillOpts)).apply((env.lookupVariable(SymbolAtoms.DotMarker)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.MapParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend((env.lookupVariable(SymbolAtoms.ResArrow)).apply((env.lookupVariable(SymbolAtoms.GetDefaultPropsToScalar)).apply((env.lookupVariable(SymbolAtoms.ResultantValue)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable))).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((env.lookupVariable(SymbolAtoms.EqualsMarker)).apply((env.lookupVariable(SymbolAtoms.NewVar)).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Evaluate2 calls this from its supported-type branch when ComWithLet gives FALSE. It
        /// reads MapParam, which Evaluate2 defines, along with NewVar, ResultantValue, IdSymbol and
        /// FuncName from env, so MapParam's definition has to come before this call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.IdName, this.MatchHead(env, globals)))).forceAllSolutions();
            // ActivexWithSet is asked about the (target, IdSymbol) pair. A FALSE head selects
            // MapDot on the target's type with IdSymbol and an EqualsMarker form. Its left side is
            // a CallMarker form made of CloneToDot, run against FuncName, followed by a
            // ParamListMarker holding the spliced MapParam elements, and its right side is
            // ResultantValue. Any other head builds a CallKeyword call on the set-kind renamed
            // property of IdName, with the ForceArgAndFillOpts elements followed by one
            // UpgradeActivexSetValue form of the target, IdName, NewVar and ResultantValue.
            // Example: MapParam (a b) gives ParamListMarker applied to a and b.
            return (env.lookupVariable(SymbolAtoms.ActivexWithSet)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable))).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((env.lookupVariable(SymbolAtoms.EqualsMarker)).apply((env.lookupVariable(SymbolAtoms.CallMarker)).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.CloneToDot, env.lookupVariable(SymbolAtoms.FuncName))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((env.lookupVariable(SymbolAtoms.ParamListMarker)).apply(env.lookupVariable(SymbolAtoms.MapParam).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : (env.lookupVariable(SymbolAtoms.CallKeyword)).apply((env.lookupVariable(SymbolAtoms.DotWithKeyword)).apply((env.lookupVariable(SymbolAtoms.IdKeyword)).apply((env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.SetPropertyKind)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((env.lookupVariable(SymbolAtoms.ForceArgAndFillOpts)).apply((env.lookupVariable(SymbolAtoms.DotMarker)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.MapParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend((env.lookupVariable(SymbolAtoms.UpgradeActivexSetValue)).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdName).crossCons((env.lookupVariable(SymbolAtoms.NewVar)).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Extracts the single argument of the IdMarker form found at the head of IdSymbol's value,
        /// for example Text from (IdMarker Text).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the bound IdSymbol value is inspected, and nothing after the head
            // affects the name.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp headExp = env.lookupVariable(SymbolAtoms.IdSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameValue = null;
            // Matching starts from an empty frame, so the only binding a success can carry is the
            // Name added by BindSingleArgument.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No match is signalled by KStream.theEmptyStream. The body returns on its first pass,
            // so the loop runs at most once and works as an if.
            while ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frameValue = this.MatchFunctor(headExp, frame, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The head of the match result is taken as the frame and adjoined to env so that
                // Name can be read through normal lookup. Reassigning the env parameter does not
                // change the caller's variable.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameValue.getHead());
                return env.lookupVariable(SymbolAtoms.Name);
            }
            frameValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Returned when the head is not an IdMarker form with exactly one argument, for
            // example (IdMarker) or (IdMarker a b).
            return Constants.EmptyName;
        }
        /// <summary>
        /// Accepts only expressions whose functor is IdMarker and hands the argument list to
        /// BindSingleArgument along with the frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result means the functor differs. Otherwise the result replaces exp and is
            // read as a Compound whose cdr holds the arguments.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.IdMarker))) != null) {
                return this.BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Name to the sole argument and returns the extended frame itself as the match
        /// result, while zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test holds only when the list is non-empty and its tail is nil, that is, when it
            // has exactly one element. For (x) it binds Name to x; for () or (x y) it falls
            // through.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) == false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a CallMarker form and expands its arguments in order, and a form with any other
        /// functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.CallMarker))) != null) {
                return this.ExpandConjunctionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list yields the empty stream, so a CallMarker form with no
            // arguments produces no matches.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) {
                // The first argument is matched by EvaluateThenFlatten. Its results are flatmapped
                // through an internal continuation that captures the remaining arguments
                // (exp.cdr), env and globals. For (CallMarker g1 g2), g1 is matched here and g2
                // travels in the continuation's captured state.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.EvaluateThenFlatten(exp.car, cframe, env, globals))).flatmap(new GenericInternalFunction(this, 41, new object[3] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a list holding exactly one goal and passes that goal to ProcessGoal. An empty
        /// list, or a list of two or more goals, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) == false) {
                return this.ProcessGoal(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a ParamListMarker form and binds its whole argument list, of any length
        /// including zero, as Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.ParamListMarker))) != null) {
                return this.BindSegment2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Delegates to BindSegmentFrame, giving the argument list as both the segment start and
        /// iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Params is bound to a SegmentAtom running from the first argument to nil, so it
            // stands for the whole argument list rather than one element. Evaluate2 appends Params
            // after FuncName with crossAppend instead of consing it as a single element. The
            // assignment also yields the frame that is returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Matches a DotWithMarker form through MatchSingleFunctor, then flatmaps the result
        /// through an internal continuation that captures the original expression, env and globals.
        /// A non-matching expression leaves only the empty stream to be flatmapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = this.MatchSingleFunctor(exp, cframe, env, globals);
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matches)).flatmap(new GenericInternalFunction(this, 40, new object[3] {exp, env, globals}));
        }
        /// <summary>
        /// Binds FuncName to the whole expression with no check on its shape and returns the
        /// extended frame, so it cannot fail to match. FuncName is what Evaluate2 passes to
        /// GetRenamedReferenceName and FunctionArgs, and what EvaluateBody2 runs CloneToDot
        /// against.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FuncName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Accepts a DotWithMarker form and binds its single argument as IdSymbol through
        /// BindFirstArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.DotWithMarker))) != null) {
                return this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // This is the same one-element test as in BindSingleArgument. (x) binds IdSymbol to x,
            // which Evaluate2 and EvaluateBody2 read and whose head MatchHead inspects, while ()
            // or (x y) gives the empty stream.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) == false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
