/*
 * Implements four rewrite rules. Each one adds a single VB attribute (Exposed, PredeclaredId,
 * Creatable or GlobalNameSpace) to an attribute segment, but only when the segment does not
 * already contain that attribute. apply picks the rule by closureid and matches its one argument
 * against a segment atom. The match yields frames that bind the segment to m75176. The rule's Add
 * method then rebuilds an expression from that segment plus a new attribute whose second argument
 * is FALSE. Steps that must run once per frame of a stream are deferred through
 * GenericInternalFunction objects; each carries an integer label and a state array that come back
 * into call. The four rule families have the same shape and differ only in attribute atom, static
 * compound cache and labels.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
	/// <summary>
	/// A closure whose closureid chooses the rule that apply runs. The env handed to the base
	/// constructor is the starting point for every environment built from a match frame.
	/// </summary>
	[Serializable]
	public class PropertyFlowable : ClosureAtom
	{
        /// <summary>
        /// Accepts only an argument list of exactly one element. For example, (seg) goes on to
        /// match seg with an empty PairFrame, while () and (seg x) give the empty stream before any
        /// segment is looked at.
        /// </summary>
        public Flowable MatchExposedRule(Compound exp, Environment env, Globals globals) {
            var frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchExposedAttributes(exp.car, frame, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the segment first and binds afterwards. Each frame the segment match yields is
        /// passed through label 10 of call, which reaches BindExposedAttributes with exp, env and
        /// globals taken from the state array in that order.
        /// </summary>
        public Flowable MatchExposedAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = MatchExposedSegment(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Stores the whole segment atom, not its contents, under m75176. AddExposedAttribute later
        /// looks it up there as the existing attribute list. The frame returned is the one
        /// addBinding produced.
        /// </summary>
        public Flowable BindExposedAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m75176, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Only a SegmentAtom can match; any other expression, including a plain compound, gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchExposedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchExposedSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the item scan with iseg set to the full segment; the scan only passes iseg along
        /// into continuation state.
        /// </summary>
        public Flowable MatchExposedSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchExposedSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only if no item is an Exposed attribute: an item that is not one returns the
        /// frame unchanged, and one that is returns the empty stream. An empty segment skips the
        /// loop, and End(nil) returns cframe. Example: for (a b) both items pass and End sees nil;
        /// for (a X b), where X is an Exposed attribute, the scan stops at X and End sees (X b), so
        /// the result is the empty stream.
        /// </summary>
        public Flowable MatchExposedSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemResult = null;
            Frame itemFrame = cframe;
            while (exp != Compound.nil) {
                // When an item rejects, exp still points at that item, so End receives a non-nil
                // list and the whole match fails.
                if ((itemResult = MatchExposedSegmentItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchExposedSegmentEnd(exp, cframe, env, globals);
                }
                // Advances before any deferral so that a continuation resumes at the next item
                // instead of re-checking this one.
                exp = exp.cdr;
                // If an item yields something other than a single-element stream, the remaining
                // items are matched for each element through label 9. That label re-enters this
                // method with the advanced list, iseg, env and globals.
                if (itemResult.isSingletonStream() == false)
                {
                    return itemResult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
                }
                // With a single result, the loop continues inline and uses that frame for the next
                // item.
                itemFrame = (Frame)itemResult.getHead();
            }

            // Reached only after every item passed, so exp is nil here and End returns cframe.
            return MatchExposedSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts the attribute test: a successful attribute match means the attribute is already
        /// present, and that must block the rule.
        /// </summary>
        public Flowable MatchExposedSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchExposedAttribute(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                    return KStream.theEmptyStream;
            }
            
			return (Flowable)cframe;
        }

        /// <summary>
        /// The result depends only on whether the list was used up; a non-nil remainder means the
        /// scan stopped on an item that already carries the attribute.
        /// </summary>
        public Flowable MatchExposedSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil)
            {
                    return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// The helper is given the functor symbol m75180. A null result means the item is not taken
        /// as that functor expression; otherwise the result's cdr is taken as the argument list.
        /// </summary>
        public Flowable MatchExposedAttribute(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75180);
            if(exp != null)
            {
                    return MatchExposedAttributeArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// An item counts as the attribute only with exactly two arguments whose first is equalp to
        /// ExposedAttribute; the second may be any value. Arguments (ExposedAttribute FALSE) and
        /// (ExposedAttribute x) match, while (ExposedAttribute) of length 1, or a list of three, do
        /// not, so such items do not stop the rule.
        /// </summary>
        public Flowable MatchExposedAttributeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2)
            {
                    if(exp.car.equalp(VbAttributeAtoms.ExposedAttribute) == false)
                {
                    return KStream.theEmptyStream;
                }
                
				exp = exp.cdr;
                exp = exp.cdr;
                // The frame comes back unchanged; nothing from the attribute is bound.
                return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds outer(inner(attributes followed by functor(ExposedAttribute, FALSE))) from four
        /// values looked up in env. Callers build env by adjoining a match frame, so m75176
        /// resolves to the segment bound by BindExposedAttributes.
        /// </summary>
        public Flowable AddExposedAttribute(Environment env, Globals globals) {
            Flowable outerFunction = env.lookupVariable(SymbolTable2.m75172);
            Flowable innerFunction = env.lookupVariable(SymbolTable2.m74748);
            Flowable attributes = env.lookupVariable(SymbolTable2.m75176);
            Flowable attributeFunctor = env.lookupVariable(SymbolTable2.m75180);
            // The (ExposedAttribute FALSE) argument list is built on first use and kept in the
            // static CompoundCache01, so every later call on any instance passes that same
            // Compound to the functor.
            Compound attributeArgs = VbAttributeAtoms.CompoundCache01 ?? new Compound((Sexp) VbAttributeAtoms.ExposedAttribute, new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil));
            VbAttributeAtoms.CompoundCache01 = attributeArgs;
            Flowable attribute = attributeFunctor.apply(attributeArgs, null, globals);
            // crossCons onto nil wraps the new attribute as a one-element list, and crossAppend
            // adds it after the existing attributes, so the new attribute comes last.
            var attributeList = attributes.crossAppend(attribute.crossCons(Compound.nil));
            Flowable innerResult = innerFunction.apply(attributeList, null, globals);
            // The inner result is also wrapped as a one-element list, so outer is applied to
            // exactly one argument.
            return outerFunction.apply(innerResult.crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-element check as the Exposed rule: nil, or a list with a second element, gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchPredeclaredIdRule(Compound exp, Environment env, Globals globals) {
            var frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPredeclaredIdAttributes(exp.car, frame, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each frame from the segment match is bound through label 7 of call, with exp, env and
        /// globals in the state array.
        /// </summary>
        public Flowable MatchPredeclaredIdAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = MatchPredeclaredIdSegment(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds the segment atom under the same m75176 symbol the Exposed rule uses, which
        /// AddPredeclaredIdAttribute reads back.
        /// </summary>
        public Flowable BindPredeclaredIdAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m75176, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// A non-segment argument makes the rule fail with the empty stream.
        /// </summary>
        public Flowable MatchPredeclaredIdSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchPredeclaredIdSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPredeclaredIdSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPredeclaredIdSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as for Exposed, but the blocking item is a PredeclaredId attribute. A deferred
        /// scan goes through label 6, and its state (rest, iseg, env, globals) matches the casts in
        /// case 6 of call.
        /// </summary>
        public Flowable MatchPredeclaredIdSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemResult = null;
            Frame itemFrame = cframe;
            while (exp != Compound.nil) {
                if ((itemResult = MatchPredeclaredIdSegmentItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    // Returning End with the rejected item still at the head of exp gives the
                    // empty stream.
                    return MatchPredeclaredIdSegmentEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (itemResult.isSingletonStream() == false)
                {
                    return itemResult.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Frame)itemResult.getHead();
            }

            return MatchPredeclaredIdSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// A present PredeclaredId attribute makes this item reject; every other item keeps the
        /// frame.
        /// </summary>
        public Flowable MatchPredeclaredIdSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchPredeclaredIdAttribute(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                    return KStream.theEmptyStream;
            }
            
			return (Flowable)cframe;
        }

        /// <summary>
        /// Succeeds only when the whole segment was scanned.
        /// </summary>
        public Flowable MatchPredeclaredIdSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil)
            {
                    return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Items the functor helper returns as null cannot be PredeclaredId attributes, so they let
        /// the scan continue.
        /// </summary>
        public Flowable MatchPredeclaredIdAttribute(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75180);
            if(exp != null)
            {
                    return MatchPredeclaredIdAttributeArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments with the first equalp to PredeclaredIdAttribute. For
        /// example, (PredeclaredIdAttribute FALSE) blocks the rule, while (ExposedAttribute FALSE)
        /// does not.
        /// </summary>
        public Flowable MatchPredeclaredIdAttributeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2)
            {
                    if(exp.car.equalp(VbAttributeAtoms.PredeclaredIdAttribute) == false)
                {
                    return KStream.theEmptyStream;
                }
                
				exp = exp.cdr;
                exp = exp.cdr;
                return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as AddExposedAttribute, using PredeclaredIdAttribute and the static
        /// CompoundCache02.
        /// </summary>
        public Flowable AddPredeclaredIdAttribute(Environment env, Globals globals) {
            Flowable outerFunction = env.lookupVariable(SymbolTable2.m75172);
            Flowable innerFunction = env.lookupVariable(SymbolTable2.m74748);
            Flowable attributes = env.lookupVariable(SymbolTable2.m75176);
            Flowable attributeFunctor = env.lookupVariable(SymbolTable2.m75180);
            Compound attributeArgs = VbAttributeAtoms.CompoundCache02 ?? new Compound((Sexp) VbAttributeAtoms.PredeclaredIdAttribute, new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil));
            VbAttributeAtoms.CompoundCache02 = attributeArgs;
            Flowable attribute = attributeFunctor.apply(attributeArgs, null, globals);
            // The new PredeclaredId attribute is placed after the attributes already in the
            // segment.
            var attributeList = attributes.crossAppend(attribute.crossCons(Compound.nil));
            Flowable innerResult = innerFunction.apply(attributeList, null, globals);
            return outerFunction.apply(innerResult.crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Creatable rule entry: one argument exactly, otherwise the empty stream.
        /// </summary>
        public Flowable MatchCreatableRule(Compound exp, Environment env, Globals globals) {
            var frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchCreatableAttributes(exp.car, frame, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Segment frames are bound through label 4, with state packed as exp, env, globals.
        /// </summary>
        public Flowable MatchCreatableAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = MatchCreatableSegment(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// The Creatable rule also uses m75176, so all four Add methods read the segment from the
        /// same symbol.
        /// </summary>
        public Flowable BindCreatableAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m75176, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Non-segment input fails the Creatable rule immediately.
        /// </summary>
        public Flowable MatchCreatableSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchCreatableSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCreatableSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchCreatableSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans for a Creatable attribute and fails on the first one found. A deferred scan goes
        /// through label 3 of call. Example: the segment () passes with cframe, so a Creatable
        /// attribute is added to an empty list.
        /// </summary>
        public Flowable MatchCreatableSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemResult = null;
            Frame itemFrame = cframe;
            while (exp != Compound.nil) {
                if ((itemResult = MatchCreatableSegmentItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchCreatableSegmentEnd(exp, cframe, env, globals);
                }
                // Moves on to the next item before possibly deferring.
                exp = exp.cdr;
                if (itemResult.isSingletonStream() == false)
                {
                    return itemResult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Frame)itemResult.getHead();
            }

            return MatchCreatableSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// A Creatable attribute present in the segment makes this item return the empty stream.
        /// </summary>
        public Flowable MatchCreatableSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchCreatableAttribute(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                    return KStream.theEmptyStream;
            }
            
			return (Flowable)cframe;
        }

        /// <summary>
        /// The original cframe, not the last item frame, is returned; items never change the frame,
        /// so the two are the same here.
        /// </summary>
        public Flowable MatchCreatableSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil)
            {
                    return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// A functor expression's cdr is checked as Creatable attribute arguments.
        /// </summary>
        public Flowable MatchCreatableAttribute(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75180);
            if(exp != null)
            {
                    return MatchCreatableAttributeArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments with the first equalp to CreatableAttribute; the second
        /// is not examined.
        /// </summary>
        public Flowable MatchCreatableAttributeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2)
            {
                    if(exp.car.equalp(VbAttributeAtoms.CreatableAttribute) == false)
                {
                    return KStream.theEmptyStream;
                }
                
				exp = exp.cdr;
                exp = exp.cdr;
                return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as AddExposedAttribute, using CreatableAttribute and the static
        /// CompoundCache03.
        /// </summary>
        public Flowable AddCreatableAttribute(Environment env, Globals globals) {
            Flowable outerFunction = env.lookupVariable(SymbolTable2.m75172);
            Flowable innerFunction = env.lookupVariable(SymbolTable2.m74748);
            Flowable attributes = env.lookupVariable(SymbolTable2.m75176);
            Flowable attributeFunctor = env.lookupVariable(SymbolTable2.m75180);
            // Reuses CompoundCache03 once it is set; otherwise builds (CreatableAttribute FALSE)
            // and stores it.
            Compound attributeArgs = VbAttributeAtoms.CompoundCache03 ?? new Compound((Sexp) VbAttributeAtoms.CreatableAttribute, new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil));
            VbAttributeAtoms.CompoundCache03 = attributeArgs;
            Flowable attribute = attributeFunctor.apply(attributeArgs, null, globals);
            var attributeList = attributes.crossAppend(attribute.crossCons(Compound.nil));
            Flowable innerResult = innerFunction.apply(attributeList, null, globals);
            return outerFunction.apply(innerResult.crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// GlobalNameSpace rule entry, with the same single-argument requirement as the other
        /// rules.
        /// </summary>
        public Flowable MatchGlobalNameSpaceRule(Compound exp, Environment env, Globals globals) {
            var frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchGlobalNameSpaceAttributes(exp.car, frame, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Frames from the segment are bound through label 1, with exp, env and globals as state.
        /// </summary>
        public Flowable MatchGlobalNameSpaceAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = MatchGlobalNameSpaceSegment(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Puts the segment atom under m75176 for AddGlobalNameSpaceAttribute.
        /// </summary>
        public Flowable BindGlobalNameSpaceAttributes(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m75176, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Only a SegmentAtom reaches the item scan.
        /// </summary>
        public Flowable MatchGlobalNameSpaceSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchGlobalNameSpaceSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchGlobalNameSpaceSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchGlobalNameSpaceSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Fails on the first GlobalNameSpace attribute; a deferred scan resumes through label 0
        /// with (rest, iseg, env, globals).
        /// </summary>
        public Flowable MatchGlobalNameSpaceSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemResult = null;
            Frame itemFrame = cframe;
            while (exp != Compound.nil) {
                if ((itemResult = MatchGlobalNameSpaceSegmentItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchGlobalNameSpaceSegmentEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (itemResult.isSingletonStream() == false)
                {
                    return itemResult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                }
                // Only the head of a single-element result is kept as the next frame.
                itemFrame = (Frame)itemResult.getHead();
            }

            return MatchGlobalNameSpaceSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Blocks the scan when the item is already a GlobalNameSpace attribute.
        /// </summary>
        public Flowable MatchGlobalNameSpaceSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchGlobalNameSpaceAttribute(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                    return KStream.theEmptyStream;
            }
            
			return (Flowable)cframe;
        }

        /// <summary>
        /// A nil list means every item passed, so the frame is the match result.
        /// </summary>
        public Flowable MatchGlobalNameSpaceSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil)
            {
                    return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Gets the arguments of an m75180 functor expression for the GlobalNameSpace test.
        /// </summary>
        public Flowable MatchGlobalNameSpaceAttribute(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75180);
            if(exp != null)
            {
                    return MatchGlobalNameSpaceAttributeArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments with the first equalp to GlobalNameSpaceAttribute; any
        /// other shape is not treated as the attribute.
        /// </summary>
        public Flowable MatchGlobalNameSpaceAttributeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2)
            {
                    if(exp.car.equalp(VbAttributeAtoms.GlobalNameSpaceAttribute) == false)
                {
                    return KStream.theEmptyStream;
                }
                
				exp = exp.cdr;
                exp = exp.cdr;
                return (Flowable)cframe;
            }
            
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as AddExposedAttribute, using GlobalNameSpaceAttribute and the static
        /// CompoundCache04.
        /// </summary>
        public Flowable AddGlobalNameSpaceAttribute(Environment env, Globals globals) {
            Flowable outerFunction = env.lookupVariable(SymbolTable2.m75172);
            Flowable innerFunction = env.lookupVariable(SymbolTable2.m74748);
            Flowable attributes = env.lookupVariable(SymbolTable2.m75176);
            Flowable attributeFunctor = env.lookupVariable(SymbolTable2.m75180);
            Compound attributeArgs = VbAttributeAtoms.CompoundCache04 ?? new Compound((Sexp) VbAttributeAtoms.GlobalNameSpaceAttribute, new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil));
            VbAttributeAtoms.CompoundCache04 = attributeArgs;
            Flowable attribute = attributeFunctor.apply(attributeArgs, null, globals);
            var attributeList = attributes.crossAppend(attribute.crossCons(Compound.nil));
            Flowable innerResult = innerFunction.apply(attributeList, null, globals);
            // outer receives a one-element list holding the inner result.
            return outerFunction.apply(innerResult.crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Selects the rule in apply: 3 is Exposed, 2 PredeclaredId, 1 Creatable and 0
        /// GlobalNameSpace. getcopy carries it over unchanged.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only cid and env are kept.
        /// </summary>
        public PropertyFlowable(int cid, Environment env, Globals globals) : base(env) {
            
            this.closureid = cid;
        }

        /// <summary>
        /// Dispatch target for the continuations created in this class. label names the step, state
        /// holds the values captured when the continuation was made, and arg is the stream element
        /// being processed. Labels 9, 6, 3 and 0 resume segment scans, 10, 7, 4 and 1 bind the
        /// segment, and 11, 8, 5 and 2 build results.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch(label) {
                case 11:
                {
                    // The head of arg is adjoined to the closure environment, as apply does with
                    // the head frame. The result is stored in the static
                    // InternalFunction.addjoinresult before use, so that field holds the
                    // environment from the latest call that set it.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = AddExposedAttribute(InternalFunction.addjoinresult, (Globals) state[0]);
                    return (Flowable) result;
                }
                
                case 10:
                {
                    // arg is one frame from the segment match, and state is (exp, env, globals) as
                    // packed by MatchExposedAttributes.
                    result = BindExposedAttributes((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    return (Flowable) result;
                }
                
                case 9:
                {
                    // state is (rest of list, iseg, env, globals), and arg becomes the frame for
                    // the next item.
                    result = MatchExposedSegmentItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    return (Flowable) result;
                }
                
                case 8:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    // Builds the PredeclaredId result for one frame, as label 11 does for Exposed.
                    result = AddPredeclaredIdAttribute(InternalFunction.addjoinresult, (Globals) state[0]);
                    return (Flowable) result;
                }
                
                case 7:
                {
                    result = BindPredeclaredIdAttributes((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    return (Flowable) result;
                }
                
                case 6:
                {
                    // Resumes the PredeclaredId scan with the rest of the list for this frame.
                    result = MatchPredeclaredIdSegmentItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    return (Flowable) result;
                }
                
                case 5:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    // Builds the Creatable result in the environment extended by this element's
                    // frame.
                    result = AddCreatableAttribute(InternalFunction.addjoinresult, (Globals) state[0]);
                    return (Flowable) result;
                }
                
                case 4:
                {
                    // Binds the segment for a Creatable match frame.
                    result = BindCreatableAttributes((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    return (Flowable) result;
                }
                
                case 3:
                {
                    result = MatchCreatableSegmentItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    return (Flowable) result;
                }
                
                case 2:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    // Builds the GlobalNameSpace result in the environment extended by this
                    // element's frame.
                    result = AddGlobalNameSpaceAttribute(InternalFunction.addjoinresult, (Globals) state[0]);
                    return (Flowable) result;
                }
                
                case 1:
                {
                    result = BindGlobalNameSpaceAttributes((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    return (Flowable) result;
                }
                
                case 0:
                {
                    // Resumes the GlobalNameSpace scan with the rest of the list for this frame.
                    result = MatchGlobalNameSpaceSegmentItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    return (Flowable) result;
                }
                
            }

			// Reached only for a label with no case, and returns null.
			return (Flowable)result;
        }

        /// <summary>
        /// Runs the rule chosen by closureid against args. On a match with any exp other than
        /// z174747, only the first frame is used and one rebuilt expression is returned. With
        /// z174747, every frame is turned into a result through the rule's build label, giving a
        /// stream. When nothing matches, z174747 gives the empty stream, a SymbolAtom exp is
        /// returned as it is, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch(this.closureid) {
                case 3:
                {
                    frames = MatchExposedRule(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z174747)
                        {
                            // Single-answer path: only the head frame is adjoined, so any further
                            // frames are not used.
                            result = AddExposedAttribute(env.adjoin((Frame) frames.getHead()), globals);
                        }
                        else
                        {
                            // All-answers path: label 11 gets globals as its only state and builds
                            // one result per frame.
                            result = frames.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                        }
                    }
                
                    break;
                }
                
                case 2:
                {
                    frames = MatchPredeclaredIdRule(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z174747)
                        {
                            result = AddPredeclaredIdAttribute(env.adjoin((Frame) frames.getHead()), globals);
                        }
                        else
                        {
                            // Label 8 builds a PredeclaredId result for each matching frame.
                            result = frames.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));
                        }
                    }
                
                    break;
                }
                
                case 1:
                {
                    frames = MatchCreatableRule(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z174747)
                        {
                            result = AddCreatableAttribute(env.adjoin((Frame) frames.getHead()), globals);
                        }
                        else
                        {
                            // Label 5 builds a Creatable result for each matching frame.
                            result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                        }
                    }
                
                    break;
                }
                
                case 0:
                {
                    frames = MatchGlobalNameSpaceRule(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z174747)
                        {
                            result = AddGlobalNameSpaceAttribute(env.adjoin((Frame) frames.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 builds a GlobalNameSpace result for each matching frame.
                            result = frames.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
                        }
                    }
                
                    break;
                }
                
            }
            
            // frames stays null when closureid is none of 0 to 3, so this branch is skipped and
            // result is returned as null.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == SymbolTable2.z174747)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol passed as exp is the value returned when the rule does not apply.
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            
			return (Flowable)result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new environment. The null globals is never read,
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PropertyFlowable(closureid, env, null);
        }
    }
}
