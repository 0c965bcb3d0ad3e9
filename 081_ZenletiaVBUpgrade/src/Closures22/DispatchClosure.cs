/*
 * Supplies two type constructors and two closure classes for an evaluator of nested list
 * expressions. Each type constructor binds itself under VbExpression when it is built, binds
 * itself again under a caller-chosen symbol through Define, and in execbody rebinds TypeSymbol to
 * the result of applying another type's binding with no arguments. PairTypeConstructor also
 * attaches two DispatchClosure methods, ids 0 and 1, to a fresh environment. Each closure class
 * switches on its closureid when called with an empty argument list. With a non-empty list it
 * falls back to returning the empty stream, the symbol it was given, or an exception.
 */
using System;

namespace Zenletia.VBUpgrade.Closures22
{
    /// <summary>
    /// Type constructor with no methods whose base receives the Nothing symbol; its type symbol
    /// comes from applying the Variant binding.
    /// </summary>
    [Serializable]
    public class ListTypeConstructor2 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Constructing the instance already binds it under VbExpression in env, so after this call
        /// env holds it under both VbExpression and functor; the result of defineVariable is
        /// returned as is.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return env.defineVariable(functor, new ListTypeConstructor2(env, globals)); }
        public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This guard is left empty, so no methods are added whatever IsInitialized reports.
            if (!env.IsInitialized())
            {
            }
            // Runs on every execbody call, not only the first: Variant is looked up in env and
            // applied to an empty argument list with a null expression, and the result becomes
            // TypeSymbol.
            env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Variant).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
        }
        /// <summary>
        /// Matches only an empty compound, which binds nothing and yields an empty frame; anything
        /// else yields the empty stream, meaning no match.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame accumulated = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return accumulated;
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The constructor binds this under VbExpression in pdenv as a side effect, so any
        /// construction, including one made outside Define, alters that environment.
        /// </summary>
        public ListTypeConstructor2(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment pdenv, global::Zenletia.Kablok.Runtime.evaluator.Globals pdgv) : base(VbSymbolCatalog.Nothing) { env = pdenv; globals = pdgv; type = VbSymbolCatalog.VbExpression; pdenv.defineVariable(VbSymbolCatalog.VbExpression, this); }
    }
    /// <summary>
    /// Closure whose closureid picks its body: 0 returns the shared CompoundCache value, 1 applies
    /// whatever is bound to EmptyKeyword.
    /// </summary>
    [Serializable]
    public class DispatchClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks EmptyKeyword up in the given environment at call time and applies it to an empty
        /// argument list with a null expression, so the result depends on that binding.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyEmptyKeyword(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return env.lookupVariable(VbSymbolCatalog.EmptyKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); }

        /// <summary>
        /// Both parameters are ignored; every call returns CompoundCache.Value.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cachedValue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return CompoundCache.Value; }

        /// <summary>
        /// Chooses the switch branch in apply; only 0 and 1 have branches.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env, through the base constructor, and cid are
        /// kept.
        /// </summary>
        public DispatchClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// An id other than 0 or 1 leaves both locals null, skips the fallback and returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _frame = null;
            // _frame records which path ran: PairFrame.nil when the arguments matched,
            // theEmptyStream when they did not.
            switch (closureid)
            {
                // For example, apply(Compound.nil, e, g) with id 1 sets _frame to PairFrame.nil,
                // applies EmptyKeyword and skips the fallback below.
                case 1:
                    if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        _frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The head of the empty frame is adjoined to the closure's environment,
                        // and the keyword is looked up in that extended environment.
                        result = applyEmptyKeyword(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)_frame.getHead()), globals);
                    }
                    else { _frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    break;
                // With id 0 and an empty argument list the result is the cached value, and exp is
                // not examined at all.
                case 0:
                    if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        _frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = cachedValue(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)_frame.getHead()), globals);
                    }
                    else { _frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    break;
            }
            // Reached only when the arguments were not empty. Example: apply on a non-empty list
            // with a SymbolAtom exp returns that symbol unchanged, and with CallXOperator it
            // returns the empty stream.
            if (_frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // CallXOperator is compared before the SymbolAtom test, so it gives the empty
                // stream even though it may itself be a symbol.
                if (exp == VbSymbolCatalog.CallXOperator) result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
                else { throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the new env; passing null for globals changes
        /// nothing, since the constructor does not store it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new DispatchClosure(closureid, env, null); }
    }
    /// <summary>
    /// Same dispatch as DispatchClosure, except that id 1 applies the NullStringKeyword binding
    /// instead of EmptyKeyword.
    /// </summary>
    [Serializable]
    public class ForwardingClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The keyword is resolved in the environment passed in, which apply extends with the empty
        /// frame's head before the call.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyNullStringKeyword(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return env.lookupVariable(VbSymbolCatalog.NullStringKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cachedValue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return CompoundCache.Value; }

        public int closureid = 0;
        public ForwardingClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Non-empty arguments follow the same fallback: CallXOperator gives the empty stream, a
        /// SymbolAtom is returned unchanged, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _frame = null;
            switch (closureid)
            {
                case 1:
                    if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        _frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = applyNullStringKeyword(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)_frame.getHead()), globals);
                    }
                    else { _frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    break;
                case 0:
                    if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        _frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = cachedValue(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)_frame.getHead()), globals);
                    }
                    else { _frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    break;
            }
            if (_frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == VbSymbolCatalog.CallXOperator) result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
                else { throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
            }
            return result;
        }
        /// <summary>
        /// Copies keep the id so the copy dispatches to the same body, now resolving keywords in
        /// the new env.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new ForwardingClosure(closureid, env, null); }
    }
    /// <summary>
    /// Type constructor with two methods whose base receives the Empty symbol; its type symbol
    /// comes from applying the Obj binding.
    /// </summary>
    [Serializable]
    public class PairTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return env.defineVariable(functor, new PairTypeConstructor(env, globals)); }
        /// <summary>
        /// The methods are added only while env reports that it is not initialized, whereas
        /// TypeSymbol is rebound on every call.
        /// </summary>
        public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // GetStr, called with no arguments, returns CompoundCache.Value through
                // DispatchClosure id 0; ToRes, id 1, applies the EmptyKeyword binding.
                env.defineMethod(VbSymbolCatalog.GetStr, new DispatchClosure(0, env, globals));
                env.defineMethod(VbSymbolCatalog.ToRes, new DispatchClosure(1, env, globals));
            }
            // Obj must already be bound in env or an enclosing environment, because it is looked
            // up and applied here.
            env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Obj).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
        }
        /// <summary>
        /// Same rule as ListTypeConstructor2.match: an empty compound matches with an empty frame,
        /// and anything else gives the empty stream.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame accumulated = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return accumulated;
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Like ListTypeConstructor2, this binds itself under VbExpression in pdenv, so whichever
        /// of the two is constructed in an environment registers there.
        /// </summary>
        public PairTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment pdenv, global::Zenletia.Kablok.Runtime.evaluator.Globals pdgv) : base(VbSymbolCatalog.Empty) { env = pdenv; globals = pdgv; type = VbSymbolCatalog.VbExpression; pdenv.defineVariable(VbSymbolCatalog.VbExpression, this); }
    }
}
