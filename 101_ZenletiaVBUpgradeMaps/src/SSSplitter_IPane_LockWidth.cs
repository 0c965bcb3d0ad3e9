/*
 * Dispatches a numeric label to one of twenty-two branches, 23 through 44, and returns what that
 * branch computes. Most branches look up functions and values in the given Environment by key and
 * apply them to argument lists built with crossCons; the rest hand off to another method of the
 * class. Nested apply calls run innermost first, so inner lists and quoted constants exist before
 * the outer function receives them. One-element Compound constants are created on first use and
 * stored in CachedConstants fields, which every branch and call then shares. Several branches pass
 * a new m300 or m408, built from an index plus the current env and globals, as their last
 * argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using SymbolKeys = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel.SymbolKeys;
    using CachedConstants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel.CachedConstants;
    
    
    [System.Serializable()]
    public partial class SSSplitter_IPane_LockWidth : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch by label, evaluates it against env and globals, and returns its
        /// result. Every symbol is looked up in env during this call, so the result depends on what
        /// env binds at the moment of the call.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Stays null when no case matches, so a label outside 23 to 44 returns null rather
            // than throwing.
            Flowable evaluator = null;
            // Empty-list tail for every argument list built below: x.crossCons(nil) gives the
            // one-element list (x), and a.crossCons(b.crossCons(nil)) gives the two-element list
            // (a b).
            Flowable nil = (Flowable)Compound.nil;
            switch (label)
            {
                // Calls the m186 value with three arguments: the m314 constant, the m222 result
                // and a new m300 with index 3. The pair-building steps are the same as in case 41,
                // which differs only in that last argument.
                case 43:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m186);
                    // The same constant is passed here as a plain first argument and is quoted
                    // again below inside the cached list quoted2.
                    StringAtom text = CachedConstants.m314;
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    // Uses the same key as innerFn. The two locals are applied at different
                    // nesting levels, listFn on the inside and innerFn on the outside.
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    // Built on first use and kept in CachedConstants.z1187, so later calls and the
                    // other branches reuse this one-element list holding m130 instead of
                    // allocating a new one.
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    // Evaluated inside out. The cached list is quoted first; the m136 list call
                    // then runs on (z175 value, quoted list); m156 runs on (z1139 value); m142
                    // runs on that result with the m138 value attached through crossAppend;
                    // finally the z1145 function runs on those two results.
                    Flowable pair = pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.m156).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    // Cached in m334 in the same way; it holds m314, the constant that is also
                    // passed as text.
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    // m136 takes (pair, quoted m314 list), m222 takes (that result, z1219 value),
                    // and the m186 value is then called with (text, m222 result, new m300 with
                    // index 3).
                    evaluator = outerFn.apply(((Sexp)text).crossCons(middleFn.apply(innerFn.apply(pair.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(((Sexp)new m300(3, env, globals)).crossCons(nil))), (Flowable)null, globals);
                    break;
                }
                // Delegates to m412, passing the current env and globals unchanged.
                case 44:
                    evaluator = m412(env, globals);
                    break;
                // Repeats case 43's steps except for the closing argument, which is a new m408
                // with index 0 rather than an m300.
                case 41:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m186);
                    StringAtom text = CachedConstants.m314;
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    Flowable pair = pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.m156).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    evaluator = outerFn.apply(((Sexp)text).crossCons(middleFn.apply(innerFn.apply(pair.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(((Sexp)new m408(0, env, globals)).crossCons(nil))), (Flowable)null, globals);
                    break;
                }
                // Delegates to m428 with the current env and globals.
                case 42:
                    evaluator = m428(env, globals);
                    break;
                // Calls the m224 value with two arguments: the z1163 join result and a quoted
                // one-element list holding m168. Both quoted lists are cached, in z1167 and z1169.
                case 39:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m224);
                    Flowable joinFn = env.lookupVariable(SymbolKeys.z1163);
                    // C# runs this declaration before the quote call below, so m164 is applied to
                    // (z175 value) first.
                    Flowable head = env.lookupVariable(SymbolKeys.m164).apply(env.lookupVariable(SymbolKeys.z175).crossCons(nil), (Flowable)null, globals);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1165);
                    Compound quoted = CachedConstants.z1167 ?? (CachedConstants.z1167 = new Compound((Sexp)CachedConstants.m166, (Compound)Compound.nil));
                    // Joins the m164 result with the quoted list holding m166, giving a
                    // two-element argument list for z1163.
                    Flowable joined = joinFn.apply(head.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1165);
                    Compound quoted2 = CachedConstants.z1169 ?? (CachedConstants.z1169 = new Compound((Sexp)CachedConstants.m168, (Compound)Compound.nil));
                    evaluator = outerFn.apply(joined.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    break;
                }
                // Builds the same kind of pair as case 41 but passes m194 to m156 in place of
                // z1139. The m222 result is then the only argument to m164, with no text constant
                // and no closure object.
                case 40:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m164);
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    Flowable pair = pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.m156).apply(env.lookupVariable(SymbolKeys.m194).crossCons(nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    // The one-element list (m222 result) is the whole argument list given to m164.
                    evaluator = outerFn.apply(middleFn.apply(innerFn.apply(pair.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    break;
                }
                // A single call of the z1195 value on the one-element list (z1139 value). Cases 29
                // and 23 do exactly the same.
                case 37:
                    evaluator = env.lookupVariable(SymbolKeys.z1195).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
                // Same shape with the m196 value as the function, matching cases 30 and 24.
                case 38:
                    evaluator = env.lookupVariable(SymbolKeys.m196).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
                // Unlike case 43, m142 receives the z1139 value directly with no m156 step. The
                // m214 function also wraps the z1145 result before it reaches m136. The closing
                // argument is an m300 with index 1.
                case 35:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m186);
                    StringAtom text = CachedConstants.m314;
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable wrapFn = env.lookupVariable(SymbolKeys.m214);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    // The z1145 result is placed in a one-element list and given to m214. The
                    // wrapped result, not the bare pair, then heads the argument list for innerFn.
                    Flowable wrapped = wrapFn.apply(pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    // Follows the same outer chain as case 43: m136, then m222 with the z1219
                    // value, then m186 with text first and the new m300 last.
                    evaluator = outerFn.apply(((Sexp)text).crossCons(middleFn.apply(innerFn.apply(wrapped.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(((Sexp)new m300(1, env, globals)).crossCons(nil))), (Flowable)null, globals);
                    break;
                }
                // Delegates to m364 with the current env and globals.
                case 36:
                    evaluator = m364(env, globals);
                    break;
                // The same as case 35 apart from index 2 given to the new m300.
                case 33:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m186);
                    StringAtom text = CachedConstants.m314;
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable wrapFn = env.lookupVariable(SymbolKeys.m214);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    Flowable wrapped = wrapFn.apply(pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    evaluator = outerFn.apply(((Sexp)text).crossCons(middleFn.apply(innerFn.apply(wrapped.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(((Sexp)new m300(2, env, globals)).crossCons(nil))), (Flowable)null, globals);
                    break;
                }
                // Delegates to m382 with the current env and globals.
                case 34:
                    evaluator = m382(env, globals);
                    break;
                // Delegates to z1383 with the current env and globals.
                case 31:
                    evaluator = z1383(env, globals);
                    break;
                // Combines case 35's m214 wrapping with case 40's use of m194. The m222 result is
                // the only argument to m164, with no text and no closure object.
                case 32:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m164);
                    Flowable middleFn = env.lookupVariable(SymbolKeys.m222);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable wrapFn = env.lookupVariable(SymbolKeys.m214);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    // m142 gets the m194 value followed by the m138 value through crossAppend. The
                    // result is paired by z1145 and wrapped by m214.
                    Flowable wrapped = wrapFn.apply(pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.m194).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    evaluator = outerFn.apply(middleFn.apply(innerFn.apply(wrapped.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.z1219).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    break;
                }
                // Same single call as cases 23 and 37: z1195 on (z1139 value).
                case 29:
                    evaluator = env.lookupVariable(SymbolKeys.z1195).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
                // Same single call as cases 24 and 38: m196 on (z1139 value).
                case 30:
                    evaluator = env.lookupVariable(SymbolKeys.m196).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
                // The shortest of the three-argument m186 calls. It has no m222 step and no z1219
                // argument, so the m136 result goes straight between text and a new m300 with
                // index 0.
                case 27:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m186);
                    StringAtom text = CachedConstants.m314;
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    // Same as case 35's pair without the m214 wrap: m142 gets the z1139 value
                    // directly, with no m156 call.
                    Flowable pair = pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    // The m186 value receives (text, m136 result on (pair, quoted m314 list), new
                    // m300 with index 0).
                    evaluator = outerFn.apply(((Sexp)text).crossCons(innerFn.apply(pair.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(((Sexp)new m300(0, env, globals)).crossCons(nil))), (Flowable)null, globals);
                    break;
                }
                // Delegates to m338 with the current env and globals.
                case 28:
                    evaluator = m338(env, globals);
                    break;
                // Computes the same joined value as case 39. Here m162 receives (joined, quoted
                // m168 list), and its result is the single argument to the z1161 value.
                case 25:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.z1161);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m162);
                    Flowable joinFn = env.lookupVariable(SymbolKeys.z1163);
                    Flowable head = env.lookupVariable(SymbolKeys.m164).apply(env.lookupVariable(SymbolKeys.z175).crossCons(nil), (Flowable)null, globals);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1165);
                    Compound quoted = CachedConstants.z1167 ?? (CachedConstants.z1167 = new Compound((Sexp)CachedConstants.m166, (Compound)Compound.nil));
                    Flowable joined = joinFn.apply(head.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1165);
                    Compound quoted2 = CachedConstants.z1169 ?? (CachedConstants.z1169 = new Compound((Sexp)CachedConstants.m168, (Compound)Compound.nil));
                    // m162 runs first, and its result is wrapped in a one-element list for the
                    // z1161 call.
                    evaluator = outerFn.apply(innerFn.apply(joined.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    break;
                }
                // Builds case 27's pair with m194 in place of z1139. The m136 result is then the
                // only argument to m164, with no text constant and no closure object.
                case 26:
                {
                    Flowable outerFn = env.lookupVariable(SymbolKeys.m164);
                    Flowable innerFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable pairFn = env.lookupVariable(SymbolKeys.z1145);
                    Flowable listFn = env.lookupVariable(SymbolKeys.m136);
                    Flowable first = env.lookupVariable(SymbolKeys.z175);
                    Flowable quoteFn = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted = CachedConstants.z1187 ?? (CachedConstants.z1187 = new Compound((Sexp)CachedConstants.m130, (Compound)Compound.nil));
                    Flowable pair = pairFn.apply(listFn.apply(first.crossCons(quoteFn.apply(quoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolKeys.m142).apply(env.lookupVariable(SymbolKeys.m194).crossCons(env.lookupVariable(SymbolKeys.m138).crossAppend(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable quoteFn2 = env.lookupVariable(SymbolKeys.z1133);
                    Compound quoted2 = CachedConstants.m334 ?? (CachedConstants.m334 = new Compound((Sexp)CachedConstants.m314, (Compound)Compound.nil));
                    // m136 runs on (pair, quoted m314 list), and its result is wrapped as the
                    // single argument to m164.
                    evaluator = outerFn.apply(innerFn.apply(pair.crossCons(quoteFn2.apply(quoted2, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    break;
                }
                // The same call as cases 29 and 37: z1195 applied to (z1139 value).
                case 23:
                    evaluator = env.lookupVariable(SymbolKeys.z1195).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
                // The same call as cases 30 and 38: m196 applied to (z1139 value).
                case 24:
                    evaluator = env.lookupVariable(SymbolKeys.m196).apply(env.lookupVariable(SymbolKeys.z1139).crossCons(nil), (Flowable)null, globals);
                    break;
            }
            // Returns the selected branch's result, or null when label matched none of 23 to 44.
            return evaluator;
        }
    }
}
