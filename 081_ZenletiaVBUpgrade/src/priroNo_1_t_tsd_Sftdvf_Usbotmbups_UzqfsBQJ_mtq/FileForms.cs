/*
 * Implements four runtime operations as a closure atom, with closureid choosing which one apply
 * runs. Every path does the same steps: bind the actual arguments into a frame, extend the
 * closure's captured environment with that frame, then evaluate a rule in it. Case 3 stores a
 * segment of element type and key type under a value through PutHash on InnerCollectionsTypes.
 * Cases 1 and 2 read that entry back through GetHash and return its element type or key type. Case
 * 0 passes a member name to ImplementsClassQuery on InterfacesManager.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    [Serializable]
    public class FileForms : ClosureAtom
    {
        /// <summary>
        /// Picks the branch in apply. Only 0 to 3 have a case; any other id leaves both result and
        /// local_ret null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public FileForms(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Argument binding decides the outcome. If the arity check fails, no rule runs and the
        /// fallback after the switch chooses the result from exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;   /* evaluate actual parameters */
            
            /* Implicit result, local variable is automatically declared and initialized */
            Flowable local_ret = null;
            // Each case adjoins only the head of the returned frame, so the rule sees just the
            // bindings made from the call's arguments.
            switch (closureid)
            {
                
                // Stores a pairing. For example, the arguments (a E K) end up as PutHash(a,
                // InnerCollectionsTypes, Segment(E K)).
                case 3: 
                    local_ret = BindPutHashArgs(args, env, globals);
                    if (local_ret != KStream.theEmptyStream)
                        result = PutHashSegment(env.adjoin(local_ret.getHead()), globals);
                    break;
                
                // Reads the key type stored by case 3 for the single argument.
                case 2: 
                    local_ret = BindKeyTypeArgs(args, env, globals);
                    if (local_ret != KStream.theEmptyStream)
                        result = ApplyKeyTypeRule(env.adjoin(local_ret.getHead()), globals);
                    break;
                
                // Reads the element type stored by case 3 for the single argument.
                case 1: 
                    local_ret = BindElementTypeArgs(args, env, globals);
                    if (local_ret != KStream.theEmptyStream)
                        result = ApplyElementTypeRule(env.adjoin(local_ret.getHead()), globals);
                    break;
                
                // Takes one argument and binds it as MemberName, not SymbolX.
                case 0: 
                    local_ret = BindMemberNameArgs(args, env, globals);
                    if (local_ret != KStream.theEmptyStream)
                        result = ApplyImplementsClassQuery(env.adjoin(local_ret.getHead()), globals);
                    break;
                
            }
            // Binding failed. A CallXOperator call yields the empty stream, a symbol is returned
            // unchanged, and any other expression is outside the language.
            if (local_ret == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            /* Implicit return */
            return result;
        }
        
        /// <summary>
        /// The copy keeps the same closureid, so it runs the same operation over the new
        /// environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FileForms(this.closureid, env, null);
        }
        
        #region Bindings Recognizers
        /// <summary>
        /// Accepts exactly three arguments and binds them, in order, to SymbolX, ElementType and
        /// KeyType. Any other count gives the empty stream.
        /// </summary>
        public Flowable BindPutHashArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ElementType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.KeyType, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one argument: the list must be non-nil and its cdr nil. That argument is
        /// bound to SymbolX.
        /// </summary>
        public Flowable BindKeyTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion
        
        #region Inline Rules Applications
        /// <summary>
        /// Builds the argument list innermost first. Segment is applied to (ElementType KeyType),
        /// then PutHash receives (SymbolX InnerCollectionsTypes segment). The value of the PutHash
        /// call is returned.
        /// </summary>
        public Flowable PutHashSegment(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.InnerCollectionsTypes).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ElementType).crossCons(env.lookupVariable(SymbolCatalog.KeyType).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
        }
        public Flowable ApplyKeyTypeRule(Environment env, Globals globals)
        {
            return GetHashedKeyType(env, globals);
        }
        /// <summary>
        /// Looks up SymbolX in the InnerCollectionsTypes hash and dispatches on the shape of what
        /// it finds. The patterns are tried in order, and the first one that matches wins.
        /// </summary>
        public Flowable GetHashedKeyType(Environment env, Globals globals)
        {
            // Only the head of GetHash's result is inspected.
            Sexp expr = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.InnerCollectionsTypes).crossCons(Compound.nil)), (Flowable) null, globals).getHead();
            Flowable local_ret = null;
            Frame cframe = PairFrame.nil;
            // Nothing is stored for this key, so the result of calling VariantType with no
            // arguments is returned instead.
            if ((local_ret = MatchKeyTypeNil(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(local_ret.getHead());
                return env.lookupVariable(SymbolCatalog.VariantType).apply(Compound.nil, (Flowable) null, globals);   /* call ma1 with no parameters, extend resulting frame and evaluate rs1 */
            }
            else if ((local_ret = MatchKeyTypeSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // For a two-element segment (E K), the second element is bound as KeyType, so K is
                // returned.
                env = env.adjoin(local_ret.getHead());
                return env.lookupVariable(SymbolCatalog.KeyType);   /* evaluate body ms1 */
            }
            else if ((local_ret = BindKeyTypeDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Any other value is bound to SymbolY and returned as it is. This includes a
                // segment whose length is not 2.
                env = env.adjoin(local_ret.getHead());
                return env.lookupVariable(SymbolCatalog.SymbolY);   /* evaluate body ms2 */
            }
            else
                throw new OutOfTheLanguageException(TyperConstants.MatchCaseKeyword);
        }
        /// <summary>
        /// Adds the binding without testing expr, so this pattern matches every input.
        /// </summary>
        public Flowable BindKeyTypeDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, expr));
            return cframe;
        }
        /// <summary>
        /// Matches only a SegmentAtom, and only when its contents pass BindKeyTypeSegment. A
        /// non-segment, or a segment of the wrong length, gives the empty stream.
        /// </summary>
        public Flowable MatchKeyTypeSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr is SegmentAtom)
            {
                Flowable local_ret = BindKeyTypeSegment(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
                if (local_ret == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                cframe = (Frame)local_ret;
            }
            else
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Needs exactly two elements: the first is bound as ElementType and the second as KeyType.
        /// </summary>
        public Flowable BindKeyTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ElementType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.KeyType, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches only the nil compound and adds no bindings, so it returns cframe unchanged.
        /// </summary>
        public Flowable MatchKeyTypeNil(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr != Compound.nil)
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Has the same one-argument check as BindKeyTypeArgs and also binds SymbolX.
        /// </summary>
        public Flowable BindElementTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ApplyElementTypeRule(Environment env, Globals globals)
        {
            return GetHashedElementType(env, globals);
        }
        /// <summary>
        /// Mirrors GetHashedKeyType but returns the first half of the stored segment. For a stored
        /// (E K), it returns E.
        /// </summary>
        public Flowable GetHashedElementType(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.InnerCollectionsTypes).crossCons(Compound.nil)), (Flowable) null, globals).getHead();
            Flowable local_ret = null;
            Frame cframe = PairFrame.nil;
            if ((local_ret = MatchElementTypeNil(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(local_ret.getHead());
                // A missing entry falls back to the result of calling VariantType with no
                // arguments.
                return env.lookupVariable(SymbolCatalog.VariantType).apply(Compound.nil, (Flowable) null, globals);   /* call ma1 with no parameters, extend resulting frame and evaluate rs1 */
            }
            else if ((local_ret = MatchElementTypeSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(local_ret.getHead());
                return env.lookupVariable(SymbolCatalog.ElementType);   /* evaluate body ms1 */
            }
            else if ((local_ret = BindElementTypeDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(local_ret.getHead());
                // A value that is not a two-element segment comes back unchanged.
                return env.lookupVariable(SymbolCatalog.SymbolY);   /* evaluate body ms2 */
            }
            else
                throw new OutOfTheLanguageException(TyperConstants.MatchCaseKeyword);
        }
        /// <summary>
        /// Matches every input by binding it to SymbolY.
        /// </summary>
        public Flowable BindElementTypeDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, expr));
            return cframe;
        }
        /// <summary>
        /// Succeeds only for a SegmentAtom whose value has exactly two elements.
        /// </summary>
        public Flowable MatchElementTypeSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr is SegmentAtom)
            {
                Flowable local_ret = BindElementTypeSegment(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
                if (local_ret == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                cframe = (Frame)local_ret;
            }
            else
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Binds the first element as ElementType and the second as KeyType. GetHashedElementType
        /// uses only ElementType.
        /// </summary>
        public Flowable BindElementTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ElementType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.KeyType, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the hash lookup produced nil.
        /// </summary>
        public Flowable MatchElementTypeNil(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr != Compound.nil)
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// One-argument check whose single argument is bound as MemberName.
        /// </summary>
        public Flowable BindMemberNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls ImplementsClassQuery through MUtils.the_sexecuting on the InterfacesManager value
        /// from the environment, passing a one-element list that holds the bound MemberName.
        /// </summary>
        public Flowable ApplyImplementsClassQuery(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(SymbolCatalog.ImplementsClassQuery, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(Compound.nil), (Flowable) null, globals);
        }
        #endregion
    }
}
