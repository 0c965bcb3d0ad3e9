/*
 * Matches a ParseKey form whose only argument is an Item form, and builds the rule's output from
 * environment variables. Each matcher method checks one shape of a compound expression and passes
 * the rest on to the next. Each returns a frame of bindings, a stream of frames, or the empty
 * stream when there is no match. A SegmentAtom bound in the frame records a run of matched
 * arguments: MatchSegment extends it as elements match, and MatchBoundSegment2 compares an
 * expression against a bound segment. Steps with several solutions continue through numbered
 * GenericInternalFunction callbacks.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only if exp starts with exactly the elements of the segment bound to
        /// BoundSegment, compared with equalp, and has nothing after them. For a segment over (a
        /// b), exp (a b) returns cframe, (a b c) fails in MatchEnd, and (a x) fails at the second
        /// element.
        /// </summary>
        public Flowable MatchBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A first value that is not a SegmentAtom becomes null here and raises the error
            // below.
            SegmentAtom segment = cframe.getBinding(SymbolCatalog.BoundSegment).firstValue() as SegmentAtom;
            if (segment == null)
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

            Compound end = segment.getEnd();
            Compound start = segment.getStart();
            // Walks the segment from start to its end cell by reference, so start and end must be
            // cells of the same list, while exp advances in step.
            while (start != end)
            {
                // Running out of exp before the segment ends, or finding a differing element,
                // means no match.
                if (exp == Compound.nil || !exp.car.equalp(start.car))
                    return KStream.theEmptyStream;
                start = start.cdr;
                exp = exp.cdr;
            }
            // Once the segment is consumed, exp must be empty.
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the frame unchanged only when no elements are left; any leftover element
        /// gives the empty stream.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as MatchEnd: only an empty argument list is accepted.
        /// </summary>
        public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// First defines IndexVariable by calling FindMethod on LookupTarget with the source as its
        /// only argument. Then it resolves the item and checks whether the indexed member has the
        /// expected kind. From that check and EmitFlag it picks one of four result shapes.
        /// forceAllSolutions makes each call's stream evaluate before its value is read.
        /// </summary>
        public Flowable BuildResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.IndexVariable,
                MUtils.the_sexecuting(SymbolCatalog.FindMethod, env.lookupVariable(SymbolCatalog.LookupTarget))
                    .apply(env.lookupVariable(SymbolCatalog.SourceVariable).crossCons(Compound.nil), null, globals))).forceAllSolutions();

            // ItemVariable is replaced by calling ResolveMethod on the resolver with three
            // arguments: the concatenation of prefix, DotSeparator, qualifier, DotSeparator and
            // the current item; the current item; and the resolver's ContextMethod result. The old
            // item value is read before the set takes effect.
            env.setVariable(SymbolCatalog.ItemVariable,
                MUtils.the_sexecuting(SymbolCatalog.ResolveMethod, env.lookupVariable(SymbolCatalog.ResolverVariable))
                    .apply(env.lookupVariable(SymbolCatalog.ConcatFunction)
                        .apply(env.lookupVariable(SymbolCatalog.PrefixVariable).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.QualifierVariable).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(Compound.nil))))), null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(MUtils.the_sexecuting(SymbolCatalog.ContextMethod, env.lookupVariable(SymbolCatalog.ResolverVariable)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

            Flowable indexFound;
            // indexFound is the inverse of comparing the index with MinusOneValue: equal gives
            // FALSE, anything else gives TRUE.
            if (env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.IndexVariable).crossCons(KnownSymbols.MinusOneValue.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                indexFound = Globals.FALSE;
            else
                indexFound = Globals.TRUE;

            // Only when an index was found is the concatenation of index, DotSeparator and member
            // looked up with the kind, and the answer compared with TRUE. Without an index this
            // short-circuits to FALSE and LookupFunction is never called.
            Flowable memberMatches = indexFound.getHead() == Globals.FALSE
                ? Globals.FALSE
                : env.lookupVariable(SymbolCatalog.EqualsFunction).apply(
                    env.lookupVariable(SymbolCatalog.LookupFunction).apply(
                        env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.IndexVariable).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.MemberVariable).crossCons(Compound.nil))), null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.KindVariable).crossCons(Compound.nil)), null, globals)
                        .crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals);

            Flowable result;
            // If the member matches and EmitFlag is set, the code builds creation and
            // initialization expressions. If the member matches without EmitFlag, or if neither
            // holds, ResultFunction gets a pair of nils. If there is no match and EmitFlag is set,
            // it gets a wrapped empty value and an empty value.
            if (memberMatches.getHead() != Globals.FALSE)
            {
                if (env.lookupVariable(SymbolCatalog.EmitFlag).getHead() != Globals.FALSE)
                {
                    Flowable resultFunction = env.lookupVariable(SymbolCatalog.ResultFunction);
                    Flowable wrapFunction = env.lookupVariable(SymbolCatalog.WrapFunction);
                    Flowable sequenceFunction = env.lookupVariable(SymbolCatalog.SequenceFunction);
                    Flowable itemIdentifier = env.lookupVariable(SymbolCatalog.IdentifierFunction).apply(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(Compound.nil), null, globals);
                    Flowable statementFunction = env.lookupVariable(SymbolCatalog.StatementFunction);
                    Flowable memberAccessFunction = env.lookupVariable(SymbolCatalog.MemberAccessFunction);
                    // The type expression is Convert applied to TypeOf of the source variable.
                    Flowable convertedType = env.lookupVariable(SymbolCatalog.ConvertFunction).apply(env.lookupVariable(SymbolCatalog.TypeOfFunction).apply(env.lookupVariable(SymbolCatalog.SourceVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                    Flowable identifierFunction = env.lookupVariable(SymbolCatalog.IdentifierFunction);
                    // The one-element name list is built once and cached in a static KnownSymbols
                    // slot, then shared by later calls and by the non-clone initializer below.
                    Compound createInstanceName = KnownSymbols.CompoundSlot22 ?? (KnownSymbols.CompoundSlot22 = new Compound(KnownSymbols.CreateInstanceName, (Compound)Compound.nil));
                    // creation is Wrap(Sequence(item identifier, Statement(MemberAccess(converted
                    // type, CreateInstanceName identifier)))).
                    Flowable creation = wrapFunction.apply(
                        sequenceFunction.apply(itemIdentifier.crossCons(
                            statementFunction.apply(
                                memberAccessFunction.apply(convertedType.crossCons(identifierFunction.apply(createInstanceName, null, globals).crossCons(Compound.nil)), null, globals)
                                    .crossCons(Compound.nil), null, globals)
                                .crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil), null, globals);

                    Flowable resultSequenceFunction = env.lookupVariable(SymbolCatalog.SequenceFunction);
                    Flowable resultAccessFunction = env.lookupVariable(SymbolCatalog.MemberAccessFunction);
                    Flowable resultIdentifierFunction = env.lookupVariable(SymbolCatalog.IdentifierFunction);
                    Compound resultName = KnownSymbols.CompoundSlot23 ?? (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, (Compound)Compound.nil));
                    // resultAccess is a member access on the ResultName identifier with the item's
                    // identifier as the member.
                    Flowable resultAccess = resultAccessFunction.apply(
                        resultIdentifierFunction.apply(resultName, null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.IdentifierFunction).apply(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

                    // CloneFlag chooses the method the initializer calls on the item:
                    // CloneMethodName when set, CreateInstanceName otherwise.
                    bool clone = env.lookupVariable(SymbolCatalog.CloneFlag).getHead() != Globals.FALSE;
                    Flowable initStatementFunction = env.lookupVariable(SymbolCatalog.StatementFunction);
                    Flowable initAccessFunction = env.lookupVariable(SymbolCatalog.MemberAccessFunction);
                    Flowable initTarget = env.lookupVariable(SymbolCatalog.IdentifierFunction).apply(env.lookupVariable(SymbolCatalog.ItemVariable).crossCons(Compound.nil), null, globals);
                    Flowable initIdentifierFunction = env.lookupVariable(SymbolCatalog.IdentifierFunction);
                    Compound methodName = clone
                        ? KnownSymbols.CompoundSlot21 ?? (KnownSymbols.CompoundSlot21 = new Compound(KnownSymbols.CloneMethodName, (Compound)Compound.nil))
                        : KnownSymbols.CompoundSlot22 ?? (KnownSymbols.CompoundSlot22 = new Compound(KnownSymbols.CreateInstanceName, (Compound)Compound.nil));
                    Flowable initializer = initStatementFunction.apply(
                        initAccessFunction.apply(initTarget.crossCons(initIdentifierFunction.apply(methodName, null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil), null, globals);

                    // ResultFunction receives two arguments: creation, and a sequence of the
                    // result access followed by the initializer.
                    result = resultFunction.apply(creation.crossCons(resultSequenceFunction.apply(resultAccess.crossCons(initializer.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    Flowable resultFunction = env.lookupVariable(SymbolCatalog.ResultFunction);
                    // A cached list of two nils, shared with the last branch through
                    // CompoundSlot24.
                    Compound emptyPair = KnownSymbols.CompoundSlot24 ?? (KnownSymbols.CompoundSlot24 = new Compound(Compound.nil, new Compound(Compound.nil, (Compound)Compound.nil)));
                    result = resultFunction.apply(emptyPair, null, globals);
                }
            }
            else if (env.lookupVariable(SymbolCatalog.EmitFlag).getHead() != Globals.FALSE)
            {
                // ResultFunction gets Wrap of one empty value, and a second, separately built
                // empty value.
                result = env.lookupVariable(SymbolCatalog.ResultFunction).apply(
                    env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.EmptyFunction).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.EmptyFunction).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                Flowable resultFunction = env.lookupVariable(SymbolCatalog.ResultFunction);
                Compound emptyPair = KnownSymbols.CompoundSlot24 ?? (KnownSymbols.CompoundSlot24 = new Compound(Compound.nil, new Compound(Compound.nil, (Compound)Compound.nil)));
                result = resultFunction.apply(emptyPair, null, globals);
            }
            return result;
        }

        /// <summary>
        /// Entry of the matcher chain: exp must be a ParseKey functor form, whose arguments go on
        /// to MatchSingleArgument; otherwise the result is the empty stream.
        /// </summary>
        public Flowable MatchParseKey(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey)) != null)
                return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is accepted; none, or two or more, fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchItemFunctor2(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchItemFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument must be an ItemFunctor form, whose arguments are then matched as
            // a segment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ItemFunctor)) != null)
                return MatchItemArguments2(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchItemArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passing exp twice makes it both the segment start and the list still to scan, so the
            // segment begins empty.
            return MatchSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily extends a segment from iseg over elements that each match alone, then matches
        /// the rest from the first element that fails. setEnd changes the object already held in
        /// cframe's CurrentSegment binding. For (p q r) where p and q match singly and r does not,
        /// the segment covers p q and MatchRemaining starts at (r).
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // frame carries bindings from elements matched so far and is what each element is
            // matched against; cframe is the input frame plus the segment binding.
            Frame frame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.CurrentSegment, segment));
            while (exp != Compound.nil)
            {
                Flowable matches = MatchSegmentElement(exp.car, frame, env, globals);
                // A failed element ends the segment here, and the current list goes to
                // MatchRemaining with the segment-bound frame.
                if (matches == KStream.theEmptyStream)
                    return MatchRemaining(exp, cframe, env, globals);

                exp = exp.cdr;
                // When an element has several solutions, the rest of the scan continues for each
                // one in callback number 6, with the list already advanced.
                if (!matches.isSingletonStream())
                    return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));

                frame = (Frame)matches.getHead();
                // The segment now ends just before the unscanned rest.
                segment.setEnd(exp);
            }
            // Reached only when every element matched singly; MatchRemaining then gets nil and
            // returns the empty stream, so a segment covering the whole list yields nothing here.
            return MatchRemaining(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs at least one element: the first is matched with MatchNext, and each resulting
        /// frame continues in callback number 5 with the tail.
        /// </summary>
        public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return KStream.theEmptyStream;
            return MatchNext(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Accepts a list of exactly one element and binds it to ItemVariable in an extended frame;
        /// any other length fails.
        /// </summary>
        public Flowable BindItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ItemVariable, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Finds candidate frames for exp with MatchCandidate, then continues each one through
        /// callback number 4 with exp captured.
        /// </summary>
        public Flowable MatchNext(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable candidates = MatchCandidate(exp, cframe, env, globals);
            return candidates.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }
    }
}
