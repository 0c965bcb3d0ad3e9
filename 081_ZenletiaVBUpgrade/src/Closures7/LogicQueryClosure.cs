/*
 * Implements four rewrite rules in one closure, and closureid picks which rule apply runs on its
 * argument list. Each rule matches its single argument against a fixed shape through a chain of
 * small matchers. A matcher returns either a Frame binding ExprSymbol (and, for rule 0,
 * TypeSymbol) or KStream.theEmptyStream. Alternatives are combined lazily with flatmap and
 * interleave, using GenericInternalFunction and GenericPromise objects that call back into call
 * with a numeric label and a saved state array. On a match the frame is adjoined to the closure's
 * environment, and a builder looks up operators by symbol there and applies them to form the
 * result. When nothing matches, apply returns an empty stream or the symbol passed as exp, or
 * throws.
 */
namespace Zenletia.VBUpgrade.Closures7 {
    
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Instances differ only in closureid and in the environment handed to the ClosureAtom base;
    /// getcopy keeps the id and swaps the environment.
    /// </summary>
    [System.Serializable()]
    public class LogicQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matches rule 3's argument list, which must hold exactly one element. That element is
        /// bound to ExprSymbol in a fresh frame, and the frame itself is returned as the Flowable
        /// so apply can take its head. For example (a) yields {Expr→a}, while () and (a b) both
        /// yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame _frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated OR reads as "exp is not nil and exp.cdr is nil", meaning exactly one
            // element; the same test appears in the other entry matchers and in
            // ReturnFrameOrEmpty.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                _frame = _frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return _frame;
            }
            else {
                // apply detects a failed match by comparing the result against this shared
                // instance by reference, so a failing matcher must return exactly this object.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 3's result. The IdKeywordSymbol operator is applied to the one-element list
        /// holding PixelsToTwipsXAtom. That result is joined by crossCons with a list holding the
        /// bound Expr value, and the FuncallKeywordSymbol operator is applied to the pair. The list
        /// (PixelsToTwipsXAtom) is built on first use and kept in RuleStrings.CachedCompoundThree.
        /// All lookups go through env, so the match frame must already be adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNamedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.FuncallKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((RuleStrings.CachedCompoundThree != null ? RuleStrings.CachedCompoundThree : (RuleStrings.CachedCompoundThree = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.PixelsToTwipsXAtom)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Entry match for rule 2: with exactly one argument, both accepted shapes are tried on it
        /// from an empty frame; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame _frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return this.InterleaveWithSuffix(exp.car, _frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Combines the two shapes rule 2 accepts. The Funcall shape is evaluated now through
        /// EvaluateRestOfHead. The Cast shape is deferred in a GenericPromise labelled 4, which
        /// call passes to ExpandFrame when forced. Interleaving lets frames from both alternatives
        /// reach the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame _frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Flowable = null;
            _Flowable = this.EvaluateRestOfHead(exp, cframe, env, globals);
            Flowable _fc = _Flowable;
            
            LogicQueryClosure pThis = this;
            int cid = 4;
            object[] tmp_st;
// The order must match what call reads for label 4: state[0] the expression, state[1] the starting
// frame, state[2] env, state[3] globals.
tmp_st = new object[]{exp, _frame, env, globals};
            return _fc.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(pThis, cid, tmp_st));
        }

        /// <summary>
        /// Target of promise label 4; it forwards its arguments unchanged to ExpandFrameChecked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ExpandFrameChecked(exp, cframe, env, globals);
        }

        /// <summary>
        /// Second shape of rule 2. The argument must pass the functor check against
        /// CastKeywordSymbol. The returned expression is then treated as a Compound, and its
        /// arguments after the head (the cdr) go to FlatMapRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's result is assigned back to exp and used in place of the original; a null
            // result means the shape did not match.
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.CastKeywordSymbol))))) != null) {
                return this.FlatMapRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the Cast arguments in order. The first must fit the Funcall shape through
        /// EvaluateTail, which binds ExprSymbol. Each frame this yields goes to call label 3 with
        /// the remaining arguments, and ReturnFrameOrEmpty keeps it only if exactly one argument
        /// remains. So (Cast F T) matches when F does, with T neither checked nor bound. (Cast F)
        /// and (Cast F T U) produce nothing, and (Cast) fails here on the nil test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                Flowable _Flowable = this.EvaluateTail(exp.car, cframe, env, globals);
                
                LogicQueryClosure pThis = this;
                int cid = 3;
                object[] tmp_st;
// Label 3 reads state[0] as the arguments left after the first, state[1] as env and state[2] as
// globals; the frame arrives as call's arg.
tmp_st = new object[]{exp.cdr, env, globals};
                return _Flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(pThis, cid, tmp_st));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 3. It passes cframe through unchanged when exp has exactly one
        /// element and otherwise drops that frame, so no binding is added here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the first Cast argument: it must pass the functor check against
        /// FuncallKeywordSymbol, and its own arguments are then matched by BindTypedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.FuncallKeywordSymbol))))) != null) {
                return this.BindTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments, the first satisfying AMHelper.isType with
        /// RulePixelsToTwipsRefSymbol, and binds ExprSymbol to the second in cframe. For example (r
        /// v) with r of that type yields cframe plus Expr→v. Both (r) and (r v w) yield the empty
        /// stream without isType being called.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // _z0 first holds "length is not 2" and is then reused for the type check's result.
            bool _z0 = !(exp.Length() == 2);
            if (!(_z0)) {
                _z0 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RulePixelsToTwipsRefSymbol, exp.car, env, globals);
                if (!(_z0)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Steps past the first argument so that the binding on the next line captures
                    // the second one.
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First shape of rule 2, evaluated eagerly: the argument must pass the functor check
        /// against FuncallKeywordSymbol, and its arguments go to BindTypedPairRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOfHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.FuncallKeywordSymbol))))) != null) {
                return this.BindTypedPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same test and binding as BindTypedPair: two arguments, the first of type
        /// RulePixelsToTwipsRefSymbol, with ExprSymbol bound to the second. Both rule 2 shapes
        /// therefore bind the same position, whether the Funcall form is the argument itself or the
        /// first argument of a Cast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool _z0 = !(exp.Length() == 2);
            if (!(_z0)) {
                _z0 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RulePixelsToTwipsRefSymbol, exp.car, env, globals);
                if (!(_z0)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 2's result is just the value bound to ExprSymbol, read from env after the match
        /// frame has been adjoined; no operator is applied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHeadVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.ExprSymbol);
        }

        /// <summary>
        /// Entry match for rule 1: with exactly one argument, matching starts on it from an empty
        /// frame, and any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame _frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return this.ExpandPairHead(exp.car, _frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must pass the functor check against FuncallKeywordSymbol; its arguments
        /// then go to FlatMapPairRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.FuncallKeywordSymbol))))) != null) {
                return this.FlatMapPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the Funcall arguments in order. The first must be a form passing the
        /// IdKeywordSymbol check whose only argument is QualifiedConvertToInt32Atom; this adds no
        /// binding. For each frame it yields, call label 1 runs BindUnlessType on the remaining
        /// arguments. A nil argument list yields the empty stream before any check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                Flowable _Flowable = this.EvaluateFirstPair(exp.car, cframe, env, globals);
                
                LogicQueryClosure pThis = this;
                int cid = 1;
                object[] tmp_st;
// Label 1 reads state[0] as the arguments after the Id form, state[1] as env and state[2] as
// globals; the frame arrives as arg.
tmp_st = new object[]{exp.cdr, env, globals};
                return _Flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(pThis, cid, tmp_st));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exp to hold exactly one element and binds ExprSymbol to it only when isType
        /// with PixelsToTwipsExpressionSymbol returns true. A false check, an empty list or a
        /// longer list returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnlessType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool _z0 = ((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (!(_z0)) {
                // _z0 holds the negated type check, so the branch that adds the binding runs when
                // isType is true.
                _z0 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals);
                if (!(_z0)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first Funcall argument must pass the functor check against IdKeywordSymbol;
        /// CheckNilAtom then tests that form's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.IdKeywordSymbol))))) != null) {
                return this.CheckNilAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes cframe through only when exp is exactly one element that equalp reports equal to
        /// RuleStrings.QualifiedConvertToInt32Atom. An empty list, a longer list or a different
        /// element gives the empty stream, and no binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.QualifiedConvertToInt32Atom))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 1's result. The bound Expr is wrapped in a one-element list and passed to
        /// the DistributeTwipsToPixelsSymbol operator. The IdKeywordSymbol operator is applied to
        /// the list (QualifiedConvertToInt32Atom), and FuncallKeywordSymbol is applied to the two
        /// results joined with crossCons. The Id argument list is built once and cached in
        /// RuleStrings.CachedCompoundFour.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.FuncallKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((RuleStrings.CachedCompoundFour != null ? RuleStrings.CachedCompoundFour : (RuleStrings.CachedCompoundFour = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.QualifiedConvertToInt32Atom)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(RuleSymbols.DistributeTwipsToPixelsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Entry match for rule 0: exactly one argument, which ExpandClauseHead matches starting
        /// from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame _frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return this.ExpandClauseHead(exp.car, _frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must pass the functor check against CastKeywordSymbol; its arguments then
        /// go to BindClauseBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.CastKeywordSymbol))))) != null) {
                return this.BindClauseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two Cast arguments, the first passing isType for
        /// PixelsToTwipsExpressionSymbol. It binds ExprSymbol to the first and TypeSymbol to the
        /// second. For example (e t) with e of that type yields {Expr→e, Type→t}. If e fails the
        /// check, the empty stream returns before TypeSymbol is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool _z0 = !(exp.Length() == 2);
            if (!(_z0)) {
                _z0 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals);
                if (!(_z0)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Advances to the second argument so TypeSymbol is bound to it.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 0's result. DistributeTwipsToPixelsSymbol is applied to a list holding Expr,
        /// and that result is joined with a list holding the bound Type. CastKeywordSymbol is
        /// applied to the pair, so the cast keeps its target while its expression is replaced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.CastKeywordSymbol).apply(env.lookupVariable(RuleSymbols.DistributeTwipsToPixelsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(RuleSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Receives callbacks from the GenericInternalFunction and GenericPromise objects this
        /// class creates. label picks the continuation, and state holds the values saved at
        /// creation. Labels 5, 2 and 0 come from apply's all-frames paths: they take the frame from
        /// arg.getHead(), adjoin it to the closure's env and run a result builder. Labels 3 and 1
        /// come from flatmaps inside matching and cast arg itself to a Frame. Label 4 forces rule
        /// 2's Cast shape, and any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
            switch (label) {
                case 5:
                    // env here is the closure's own environment from the base class, not a
                    // parameter. The adjoined environment goes through
                    // InternalFunction.addjoinresult, which labels 2 and 0 also write.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    // state[0] is the globals object saved by apply when it built this callback.
                    _result = this.LookupHeadVariable(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    _result = this.ExpandFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 3:
                    // The frame produced by the preceding match arrives as arg itself, not as its
                    // head.
                    _result = this.ReturnFrameOrEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = this.ApplyJoinedQuery(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    _result = this.BindUnlessType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = this.ApplyCombinedQuery(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return _result;
        }
        
        /// <summary>
        /// Selects the rule apply runs; cases 0 to 3 are handled. It is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// env is handed to ClosureAtom, and globals is not stored.
        /// </summary>
        public LogicQueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. Each case first matches; if the result is not
        /// the empty stream, the builder runs in env adjoined with a match frame. For rules 2, 1
        /// and 0, exp equal to CallXOperatorSymbol flatmaps over every frame through labels 5, 2
        /// and 0. Otherwise only the first frame, taken with getHead, is used. Rule 3 always uses
        /// the first frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmpresult3 = null;
            switch (this.closureid) {
                case 3:
                    _tmpresult3 = this.BindSingleArgument(args, env, globals);
                    // The test is by reference against the shared empty stream, matching what the
                    // matchers return on failure.
                    if (!(_tmpresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ) {
                        _result = this.ApplyNamedQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tmpresult3.getHead()))), globals);
                    }
                    break;
                case 2:
                    _tmpresult3 = this.EvaluateHead(args, env, globals);
                    if (!(_tmpresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ) {
                        // exp is compared by reference with CallXOperatorSymbol to choose between
                        // first-frame and all-frames evaluation.
                        if (!(exp == RuleSymbols.CallXOperatorSymbol)) {
                            _result = this.LookupHeadVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tmpresult3.getHead()))), globals);
                        }
                        else {
                            Flowable _fObj = _tmpresult3;
                            GenericInternalFunction pluginMethod;
                            
                            LogicQueryClosure pThis = this;
                            int cid = 5;
                            object[] tmp_st;
// Only globals is saved; the callback reaches env through the closure, since call reads it from
// the base class.
tmp_st = new object[]{globals};
                            pluginMethod = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(pThis, cid, tmp_st);
                            _result = _fObj.flatmap(pluginMethod);
                        }
                    }
                    break;
                case 1:
                    _tmpresult3 = this.ExpandPairClause(args, env, globals);
                    if (!(_tmpresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ) {
                        if (!(exp == RuleSymbols.CallXOperatorSymbol)) {
                            _result = this.ApplyJoinedQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tmpresult3.getHead()))), globals);
                        }
                        else {
                            Flowable _fObj1 = _tmpresult3;
                            GenericInternalFunction pluginMethod1;
                            
                            LogicQueryClosure pThis1 = this;
                            int cid1 = 2;
                            object[] tmp_st1;
tmp_st1 = new object[]{globals};
                            pluginMethod1 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(pThis1, cid1, tmp_st1);
                            _result = _fObj1.flatmap(pluginMethod1);
                        }
                    }
                    break;
                case 0:
                    _tmpresult3 = this.ExpandFirstClause(args, env, globals);
                    if (!(_tmpresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ) {
                        if (!(exp == RuleSymbols.CallXOperatorSymbol)) {
                            _result = this.ApplyCombinedQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tmpresult3.getHead()))), globals);
                        }
                        else {
                            Flowable _fObj2 = _tmpresult3;
                            GenericInternalFunction pluginMethod2;
                            
                            LogicQueryClosure pThis2 = this;
                            int cid2 = 0;
                            object[] tmp_st2;
tmp_st2 = new object[]{globals};
                            pluginMethod2 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(pThis2, cid2, tmp_st2);
                            _result = _fObj2.flatmap(pluginMethod2);
                        }
                    }
                    break;
            }
            // Fallback when matching produced the empty stream. If exp is CallXOperatorSymbol the
            // caller gets an empty stream, a SymbolAtom exp is returned unchanged, and any other
            // exp raises OutOfTheLanguageException. For example, rule 3 given (a b) with a symbol
            // as exp returns that symbol.
            if (_tmpresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
                ) {
                if (exp == RuleSymbols.CallXOperatorSymbol) {
                    _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return _result;
        }
        
        /// <summary>
        /// Makes a closure running the same rule over a different environment, passing null for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new LogicQueryClosure(this.closureid, env, null);
        }
    }
}
