/*
 * Rewrites expressions of two shapes: a read (DotRef a b), or an assignment (AssignRef (DotRef a
 * b) v) whose target is such a read. In each shape the second DotRef operand is replaced by one of
 * four fixed key lists: ConnectionNameKey, LockTypeKey, MaxRecordsKey or CacheSizeKey. closureid
 * picks the key. apply binds the single argument to Expression, and the rule body then tries the
 * read form and after that the assignment form. Each match step returns a Frame or
 * KStream.theEmptyStream. Assignment matching runs in two steps: the DotRef target is matched
 * first, then a flatmap continuation re-enters through call with a numeric label to bind the value
 * to ZSymbol. Output is built by applying functions looked up in the environment, and IsDesignMode
 * changes the assignment output for LockType, MaxRecords and CacheSize.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// A closure atom whose rule is fixed by closureid: 0 runs CacheSize, 1 MaxRecords, 2 LockType
    /// and 3 ConnectionName. The evaluator enters through apply. flatmap enters through call while
    /// an assignment is being matched. getcopy binds the same rule to another environment. The
    /// Serializable attribute covers closureid along with whatever the base ClosureAtom holds.
    /// </summary>
    [System.Serializable()]
    public class MaskTerm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the case in apply, and getcopy carries it over to the copy. The labels in call
        /// are a separate number passed through GenericInternalFunction, but they use the same
        /// value for each rule.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the rule number is stored. The environment goes to the base ClosureAtom, and
        /// globals is not kept, which is why getcopy can pass null for it.
        /// </summary>
        public MaskTerm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
            
        /// <summary>
        /// Runs the selected rule on args, which must be a one-element list holding the expression
        /// to rewrite. When that shape check fails, the result depends on exp instead: the empty
        /// stream for CallXOperator, exp itself for a SymbolAtom, otherwise an
        /// OutOfTheLanguageException. When the check passes, whatever the rule returns is handed
        /// back unchanged. This includes Compound.nil when neither pattern matched, because the
        /// fallback below tests bindings, not res.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // bindings is compared with KStream.theEmptyStream by identity. The Bind*Args methods
            // must therefore return that exact instance on failure, or the fallback would not run.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Each case binds the argument list first, and it runs the rule only if binding
            // produced a frame. For example, args (e) with closureid 2 yields a frame mapping
            // Expression to e, and LockTypeRule then sees e through the adjoined environment.
            switch (closureid) {
            case 3:
                // The Bind*Args methods check only the list shape; env and globals are passed
                // along but not read there.
                bindings = BindConnectionNameArgs(args, env, globals);
                if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // getHead takes the Frame out of the bindings result, and adjoin puts it in
                    // front of the closure's environment. That lets the body's lookup of
                    // LispSymbols.Expression find the argument.
                    res = ConnectionNameRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                }
                break;
            case 2:
                bindings = BindLockTypeArgs(args, env, globals);
                if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    res = LockTypeRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                }
                break;
            case 1:
                bindings = BindMaxRecordsArgs(args, env, globals);
                if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    res = MaxRecordsRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                }
                break;
            case 0:
                bindings = BindCacheSizeArgs(args, env, globals);
                if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    res = CacheSizeRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                }
                break;
            }
            // Reached when the argument list was not exactly one element long, e.g. args nil or (a
            // b), for any of the four rules.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // CallXOperator receives the empty stream, so the caller gets no result instead of
                // an exception.
                if ((exp == LispSymbols.CallXOperator)) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A bare symbol passes through as it stands.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        // Any other shape is rejected, and the offending exp is given to the
                        // exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Continuation target for the GenericInternalFunction created in each Match*SetTarget.
        /// state is the array built there: the operands left after the DotRef target in state[0],
        /// the environment in state[1] and globals in state[2]. arg is the frame produced by
        /// matching that target. The casts assume exactly this layout, and another order would
        /// throw InvalidCastException. Label 3 must stay paired with ConnectionName, 2 with
        /// LockType, 1 with MaxRecords and 0 with CacheSize.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label) {
            case 3:
                // Take (AssignRef (DotRef a b) v): state[0] is (v) and arg already binds XSymbol
                // to a and YSymbol to b. BindConnectionNameSetValue adds ZSymbol = v.
                res = BindConnectionNameSetValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 2:
                res = BindLockTypeSetValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 1:
                res = BindMaxRecordsSetValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 0:
                res = BindCacheSizeSetValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            }
            return res;
        }
        
        /// <summary>
        /// Produces a closure with the same rule over another environment. Passing null for globals
        /// has no effect, because the constructor does not read that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MaskTerm(closureid, env, null);
        }
        
        /// <summary>
        /// Returns a one-element Compound holding ConnectionNameKey, used as the IdMarker argument
        /// in the rebuilt expressions. The first call creates it and stores it in
        /// DataEnvironmentAtoms.ReservedCompound48. Later calls from any MaskTerm instance return
        /// that same object, so a change made to it would show up in every later rewrite.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConnectionNameTerm() {
            if ((DataEnvironmentAtoms.ReservedCompound48 == null)) {
                DataEnvironmentAtoms.ReservedCompound48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.ConnectionNameKey)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound48;
        }
        
        /// <summary>
        /// Same lazily built one-element list, here for LockTypeKey and cached in
        /// ReservedCompound49. Each of ReservedCompound48 through 51 belongs to one key, so sharing
        /// a slot between keys would hand out the wrong list.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LockTypeTerm() {
            if ((DataEnvironmentAtoms.ReservedCompound49 == null)) {
                DataEnvironmentAtoms.ReservedCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.LockTypeKey)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound49;
        }
        
        /// <summary>
        /// Lazily built (MaxRecordsKey) list cached in ReservedCompound50. MaxRecordsBody uses it
        /// in the read output and in both assignment outputs.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MaxRecordsTerm() {
            if ((DataEnvironmentAtoms.ReservedCompound50 == null)) {
                DataEnvironmentAtoms.ReservedCompound50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.MaxRecordsKey)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound50;
        }
        
        /// <summary>
        /// Lazily built (CacheSizeKey) list cached in ReservedCompound51. It is used by the read
        /// output and by the assignment output outside design mode.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CacheSizeTerm() {
            if ((DataEnvironmentAtoms.ReservedCompound51 == null)) {
                DataEnvironmentAtoms.ReservedCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.CacheSizeKey)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            return DataEnvironmentAtoms.ReservedCompound51;
        }
        
        /// <summary>
        /// Accepts an argument list of exactly one element and binds LispSymbols.Expression to it
        /// in a fresh frame. For example (e) gives {Expression: e}, while nil and (e f) give
        /// KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition fails on a nil list or on a list with a second element, so only
            // single-element lists pass.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // PairFrame.nil is the starting empty frame. The frame returned by addBinding is
                // the one kept and returned.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards to ConnectionNameBody. apply calls it with an environment in which Expression
        /// is already bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConnectionNameRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ConnectionNameBody(env, globals);
        }
        
        /// <summary>
        /// Rewrites the bound expression in one of two shapes, tried in order. A read (DotRef a b)
        /// becomes DotMarker applied to (ArrowRes(a), IdMarker((ConnectionNameKey))). An assignment
        /// (AssignRef (DotRef a b) v) becomes AssignMarker applied to that DotMarker form and
        /// ArrowRes(v). Anything else yields Compound.nil. Each function is looked up by name in
        /// the environment at call time, so the output depends on what the environment binds to
        /// those names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConnectionNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value bound to Expression. frame starts empty and collects
            // XSymbol and YSymbol, plus ZSymbol for assignments.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The read form is tried first, and the assignment form only when this returns the
            // empty stream.
            if ((bindings = MatchConnectionNameGet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                // After adjoin, XSymbol resolves to the first DotRef operand. Each argument list
                // is built with crossCons ending in Compound.nil, and ArrowRes and IdMarker are
                // applied before DotMarker gets their results. The member position of the output
                // is always the fixed list from ConnectionNameTerm.
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(ConnectionNameTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                // An assignment matches only if its target is a two-operand DotRef and exactly one
                // value follows it.
                if ((bindings = MatchConnectionNameSet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                    // The left side is the same DotMarker form as the read case, and the right
                    // side is ArrowRes applied to ZSymbol; AssignMarker receives both. For
                    // example, (AssignRef (DotRef c n) v) gives
                    // AssignMarker(DotMarker(ArrowRes(c), IdMarker(key)), ArrowRes(v)).
                    return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(ConnectionNameTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                            , null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                }
                else {
                    // Compound.nil, not the empty stream, signals that no rewrite applies. apply
                    // returns it as is, because argument binding had already succeeded.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Binds the two DotRef operands of an assignment target: operands (a b) put XSymbol = a
        /// and YSymbol = b into cframe. Any other count, e.g. (a) or (a b c), returns the empty
        /// stream, which stops the assignment match before the value is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionNameSetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                // Only an exact count of two gets here. The first operand is bound before exp
                // advances to the second.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Recognises the read form. A null result from wfeFunctorCheckExpression with DotRef
        /// counts as no match. Otherwise the result is cast to Compound and its operand list goes
        /// to BindConnectionNameGetOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionNameGet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindConnectionNameGetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same two-operand rule as the assignment-target binder, with XSymbol first and
        /// YSymbol second. For any other length the result is the empty stream, and
        /// ConnectionNameBody goes on to try the assignment form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionNameGetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // exp now points at the rest of the list, so its car is the second operand.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of MaxRecords assignment matching. Given the AssignRef operands (target v),
        /// it matches the target as a DotRef and defers the rest of the list (v) to call under
        /// label 1. An empty operand list yields the empty stream without matching anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMaxRecordsSetTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The object array sets the layout call expects: remaining operands, environment,
                // globals. Label 1 routes to BindMaxRecordsSetValue.
                return MatchMaxRecordsSetDotRef(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] { exp.cdr, env, globals }))));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of ConnectionName assignment matching, reached through call with label 3. The
        /// operands after the target must be exactly one element, which is bound to ZSymbol in the
        /// frame that already holds XSymbol and YSymbol. For (v) the result carries all three
        /// bindings, and for nil or (v w) it is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionNameSetValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same test as the Args binders: it fails on nil or on a second element.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a ConnectionName assignment target as a DotRef, as the read form does, but binds
        /// the operands through BindConnectionNameSetOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionNameSetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindConnectionNameSetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry of ConnectionName assignment matching: exp must carry the AssignRef functor, and
        /// then its operand list goes to MatchConnectionNameSetTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionNameSet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) == null)) {
                return MatchConnectionNameSetTarget((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits the AssignRef operands into target (car) and rest (cdr). The target is matched
        /// here, and the rest is checked later in call, so a bad target ends the match before the
        /// value count is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionNameSetTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Label 3 here must match case 3 in call, which finishes with
                // BindConnectionNameSetValue.
                return MatchConnectionNameSetDotRef(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 3, new object[] { exp.cdr, env, globals }))));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element shape check as BindConnectionNameArgs, used when closureid is 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLockTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards to LockTypeBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LockTypeRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return LockTypeBody(env, globals);
        }
        
        /// <summary>
        /// Uses the same read and assignment shapes as ConnectionNameBody, with LockTypeKey as the
        /// fixed member. Assignments differ in two ways. The value passes through GetLockTypeEnum
        /// instead of ArrowRes. When IsDesignMode is bound to anything but Globals.FALSE, the
        /// object side is built from RsKey and DeCurrentCommandName instead of XSymbol. Expressions
        /// that match neither shape give Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LockTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((bindings = MatchLockTypeGet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(LockTypeTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                if ((bindings = MatchLockTypeSet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
                    // Only a head equal to Globals.FALSE selects the plain branch below; any other
                    // value selects the design-mode form.
                    if ((env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        // The target is DotMarker applied to (IdMarker(StringAppend(RsKey,
                        // DeCurrentCommandName)), IdMarker((LockTypeKey))). The object side
                        // therefore comes from the concatenation, not from XSymbol. The value is
                        // GetLockTypeEnum applied to ZSymbol, and AssignMarker combines the two.
                        res = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.RsKey)).crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(LockTypeTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                                , null, globals).crossCons(env.lookupVariable(LispSymbols.GetLockTypeEnum).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    else {
                        // Outside design mode the target keeps ArrowRes(XSymbol), as in the read
                        // form. Only the value side differs from ConnectionName, since it goes
                        // through GetLockTypeEnum.
                        res = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(LockTypeTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                                , null, globals).crossCons(env.lookupVariable(LispSymbols.GetLockTypeEnum).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    return res;
                }
                else {
                    // No read or assignment shape matched.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Read-form test for LockType; a null result from the DotRef functor check means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLockTypeGet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindLockTypeGetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the LockType read operands. Exactly two are required: the first goes to XSymbol
        /// and the second to YSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLockTypeGetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry of LockType assignment matching; the AssignRef functor is required before the
        /// target is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLockTypeSet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) == null)) {
                return MatchLockTypeSetTarget((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-operand binder for the LockType assignment target. Any other count ends the match
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLockTypeSetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Read-form operand binder for MaxRecords, reached from MatchMaxRecordsGet. For example (a
        /// b) gives XSymbol = a and YSymbol = b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaxRecordsGetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target step of LockType assignment matching. The DotRef target is matched here, and the
        /// value list is checked later in call under label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLockTypeSetTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // call casts the state array {exp.cdr, env, globals} back to Compound, Environment
                // and Globals in that order.
                return MatchLockTypeSetDotRef(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, new object[] { exp.cdr, env, globals }))));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Value binder for LockType assignments, label 2. Exactly one element must remain; it is
        /// bound to ZSymbol, which LockTypeBody passes to GetLockTypeEnum.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLockTypeSetValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// DotRef test on the LockType assignment target, binding its operands through
        /// BindLockTypeSetOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLockTypeSetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindLockTypeSetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// DotRef test on the MaxRecords assignment target, called from MatchMaxRecordsSetTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMaxRecordsSetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindMaxRecordsSetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-operand binder for the MaxRecords assignment target; (a b c) or (a) yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaxRecordsSetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry of MaxRecords assignment matching: the AssignRef functor is checked first, then
        /// the target and the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMaxRecordsSet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) == null)) {
                return MatchMaxRecordsSetTarget((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Value binder for MaxRecords assignments, label 1: exactly one element after the target,
        /// bound to ZSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaxRecordsSetValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element shape check used when closureid is 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaxRecordsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards to MaxRecordsBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MaxRecordsRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MaxRecordsBody(env, globals);
        }
        
        /// <summary>
        /// Same shapes as LockTypeBody, with MaxRecordsKey as the fixed member. The assignment
        /// value goes through ArrowRes, as in ConnectionName, and the design-mode switch on the
        /// target is kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MaxRecordsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((bindings = MatchMaxRecordsGet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(MaxRecordsTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                if ((bindings = MatchMaxRecordsSet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
                    // Any IsDesignMode head other than Globals.FALSE selects the identifier-based
                    // target.
                    if ((env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        // Design-mode assignment: the target is
                        // DotMarker(IdMarker(StringAppend(RsKey, DeCurrentCommandName)),
                        // IdMarker((MaxRecordsKey))) and the value is ArrowRes(ZSymbol).
                        res = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(DataEnvironmentAtoms.RsKey)).crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(MaxRecordsTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                                , null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    else {
                        // Gives the same output shape as the ConnectionName assignment, with
                        // MaxRecordsKey as the member.
                        res = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(MaxRecordsTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                                , null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    return res;
                }
                else {
                    // Neither shape matched, so the result is Compound.nil.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Read-form test for MaxRecords; its success decides whether MaxRecordsBody tries the
        /// assignment form at all.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMaxRecordsGet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindMaxRecordsGetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element shape check used when closureid is 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCacheSizeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards to CacheSizeBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CacheSizeRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CacheSizeBody(env, globals);
        }
        
        /// <summary>
        /// The read form is rewritten like the others, with CacheSizeKey as the member. In design
        /// mode the assignment path does not rebuild the target; it replaces the whole assignment
        /// with a LogEwi call, so no assignment is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CacheSizeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((bindings = MatchCacheSizeGet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(CacheSizeTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                if ((bindings = MatchCacheSizeSet(expression, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
                    // Same test as in LockTypeBody and MaxRecordsBody, but here it decides whether
                    // an assignment is emitted at all.
                    if ((env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        // The result is LogEwi applied to the value of LogmControlsNotSupported.
                        // The matched XSymbol, YSymbol and ZSymbol do not appear in it.
                        res = env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmControlsNotSupported).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    }
                    else {
                        // Outside design mode the assignment is rebuilt as for ConnectionName,
                        // with CacheSizeKey as the member.
                        res = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(CacheSizeTerm(), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                                , null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    return res;
                }
                else {
                    // Neither shape matched, so the result is Compound.nil.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Entry of CacheSize assignment matching; the AssignRef functor is required first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCacheSizeSet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) == null)) {
                return MatchCacheSizeSetTarget((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target step of CacheSize assignment matching. The value list is checked later in call
        /// under label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCacheSizeSetTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Label 0 must stay paired with case 0 in call, which runs BindCacheSizeSetValue.
                return MatchCacheSizeSetDotRef(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] { exp.cdr, env, globals }))));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// DotRef test on the CacheSize assignment target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCacheSizeSetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindCacheSizeSetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-operand binder for the CacheSize assignment target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCacheSizeSetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Value binder for CacheSize assignments: one element, bound to ZSymbol; nil or two
        /// elements yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCacheSizeSetValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Read-form test for CacheSize, called first in CacheSizeBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCacheSizeGet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) == null)) {
                return BindCacheSizeGetOperands((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-operand binder for the CacheSize read form. With any other count, CacheSizeBody goes
        /// on to try the assignment form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCacheSizeGetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length().Equals(2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
