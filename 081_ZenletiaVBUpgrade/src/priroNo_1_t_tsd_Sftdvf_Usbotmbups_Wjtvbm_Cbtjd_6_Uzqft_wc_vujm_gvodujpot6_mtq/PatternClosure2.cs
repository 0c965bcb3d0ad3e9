/*
 * A closure whose closureid selects one of four pattern rules. apply binds the argument list into
 * a frame, adjoins it to the closure's env and runs that rule's body; when the pattern fails it
 * returns the operator symbol, returns an empty stream or throws. Rule 3 turns a type keyword or a
 * type-name string into a tagged segment. Rule 2 may replace a variable's declared type through a
 * lookup in Utils. Rule 1 returns its third argument, and rule 0 returns its first. Matchers
 * report failure with KStream.theEmptyStream, and streams with several solutions resume through
 * flatmap into the numbered labels of call.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using System.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    /// <summary>
    /// The matchers here return a Frame on success and KStream.theEmptyStream on failure. Every
    /// check compares against theEmptyStream by reference, never with equalp. A new matcher must
    /// keep this convention, or the tests in apply and MatchAllClauses will read a failure as a
    /// match.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Pattern for rule 3. It succeeds only when args holds exactly one element, and binds that
        /// element to SymbolCatalog.Info in a fresh frame. An empty list, or a list of two or more,
        /// yields theEmptyStream, which sends apply into its failure handling.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test is true only when exp is not nil and exp.cdr is nil, that is, a
            // one-element list. For (x) it binds Info to x; for () or (x y) it falls through to
            // theEmptyStream.
            if (!((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is bound as it stands, with no evaluation. MatchAllClauses reads it
                // back through lookupVariable and getHead.
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Info, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            // This failure value is what apply compares against, so it must stay the shared
            // theEmptyStream instance.
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 3. It runs in the env that already holds the Info binding and hands the
        /// whole classification to MatchAllClauses.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAllClauses(env, globals);
        }
        /// <summary>
        /// Tries the clauses in a fixed order and returns the value of the first that matches:
        /// eleven keyword tests, then a string with no dot, then a string split at one dot. Order
        /// matters. A string with no VisualBasicNameTable.DotCharacter is taken by MatchStringBody
        /// before MatchStringElement sees it, and MatchStringElement rejects a second dot. When
        /// nothing matches, the value is Compound.nil rather than theEmptyStream. apply checks only
        /// the frame from BindSingleItem, so the caller sees an empty list, not a failed match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchAllClauses(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the single value bound to Info by BindSingleItem, and every clause
            // below tests this one Sexp.
            Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Info).getHead();
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            // cframe starts as the empty PairFrame and is passed to the two string clauses, while
            // the keyword clauses get PairFrame.nil directly. Each clause therefore starts from an
            // empty frame, and no binding from a failed attempt reaches a later clause.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // When the argument equals VisualBasicNameTable.BooleanKeyword, MatchKeywordEleven
            // returns the empty frame it was given. That frame is not theEmptyStream, so this
            // branch wins and no later clause runs.
            if ((object) (result = MatchKeywordEleven(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The matched frame is adjoined in every clause to keep one shape. For keyword
                // clauses it holds no bindings; the string clauses need it for TypeName and
                // LibraryName.
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Calls the BooleanTag function with no arguments and wraps its value in a
                // one-element list with crossCons onto Compound.nil. That list goes to the Segment
                // function, so the result is Segment applied to (BooleanTag()). The ten keyword
                // clauses below repeat this shape with a different tag.
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.BooleanTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Byte keyword maps to ByteTag. Each keyword clause pairs a MatchKeyword method
            // with the tag of the same type name, in the order Boolean, Byte, Currency, Date,
            // Double, Integer, Long, Object, Single, String, Variant.
            if ((object) (result = MatchKeywordTen(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ByteTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Currency keyword maps to CurrencyTag.
            if ((object) (result = MatchKeywordNine(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CurrencyTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Date keyword maps to DateTag.
            if ((object) (result = MatchKeywordEight(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DateTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Double keyword maps to DoubleTag.
            if ((object) (result = MatchKeywordSeven(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DoubleTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Integer keyword maps to IntegerTag.
            if ((object) (result = MatchKeywordSix(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.IntegerTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Long keyword maps to LongTag.
            if ((object) (result = MatchKeywordFive(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LongTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Object keyword maps to ObjectTag.
            if ((object) (result = MatchKeywordFour(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ObjectTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Single keyword maps to SingleTag.
            if ((object) (result = MatchKeywordThree(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.SingleTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The String keyword maps to StringTag.
            if ((object) (result = MatchKeywordTwo(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StringTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // The Variant keyword is the last keyword tried and maps to VariantTag.
            if ((object) (result = MatchKeywordOne(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.VariantTag).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // Handles strings with no dot. MatchStringBody binds TypeName to a segment over all of
            // the string's characters. An empty string also matches here, with an empty TypeName
            // segment.
            if ((object) (result = MatchStringBody(exp, cframe, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Builds Segment((TypeTag(StringName(TypeName characters)))). crossAppend onto
                // Compound.nil turns the bound TypeName segment into the argument list for
                // StringName, and that value is then wrapped in a one-element list for TypeTag and
                // again for Segment.
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.TypeTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossAppend((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            // Handles strings with one dot. Write D for VisualBasicNameTable.DotCharacter. a b D c
            // d binds LibraryName to a b and TypeName to c d, while a D b D c fails and leaves
            // MatchAllClauses to return Compound.nil.
            if ((object) (result = MatchStringElement(exp, cframe, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Builds Segment((TypeDotTag(IdTag(StringName(LibraryName characters)),
                // IdTag(StringName(TypeName characters))))). TypeDotTag receives two arguments,
                // library part first, and each is an IdTag call around a StringName call on the
                // matching segment.
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.TypeDotTag).apply(env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.LibraryName).crossAppend((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossAppend((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals);
            }
            result = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This is reached when no clause matched. The empty list is a normal value here and is
            // not treated as failure.
            return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Accepts only a StringAtom, so any other Sexp fails at once. toCharList turns the string
        /// into a list of characters for the dot-split scan.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchStringElement(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchCharSequence(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
            }
            // A non-string argument fails here, and MatchAllClauses moves on to its Compound.nil
            // result.
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both the scan position and the segment start iseg, so the LibraryName
            // segment starts at the first character.
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans for a segment followed by a dot. It accepts characters while MatchOptionalItem
        /// reports them as not VisualBasicNameTable.DotCharacter, and binds LibraryName to a
        /// SegmentAtom from iseg up to the first dot. At that dot, or at the end of the list, it
        /// hands over to MatchRemainder, which fails when no dot is there. Nothing is retried, so
        /// the segment always ends at the first dot.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            // itemFrame holds the frame from the per-character test. It is kept apart from cframe,
            // which carries the LibraryName binding passed on to MatchRemainder.
            Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            // SegmentAtom(iseg, exp) spans from iseg up to exp. On the first call both are the
            // same list, so the segment starts empty.
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theSDrest = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added once, before the loop, with this theSDrest instance. The loop
            // then moves that instance's end with setEnd instead of adding a new binding for each
            // character.
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LibraryName,  theSDrest));
            while ((object) exp != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A dot makes MatchOptionalItem fail. The scan stops, and MatchRemainder receives
                // the list still positioned at that dot.
                if ((object) (result = MatchOptionalItem(exp.car, itemFrame, env, globals)) == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return MatchRemainder(exp, cframe, env, globals);
                }
                // exp is advanced before the singleton check, so a scan resumed through call label
                // 5 continues after the accepted character.
                exp = exp.cdr;
                if (!result.isSingletonStream())
                {
                    // When the character test yields more than one frame, each frame resumes the
                    // scan through call label 5 with state {exp, iseg, env, globals}. The original
                    // iseg travels along, so the rebuilt segment still starts at the first
                    // character.
                    return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Kablok.Runtime.evaluator.environments.Frame) result.getHead();
                // Moves the segment end past the accepted character. After a b in a b D c d, the
                // segment covers a b.
                theSDrest.setEnd(exp);
            }
            // Reached when the list ends without a dot. MatchRemainder fails on the empty list, so
            // a string with no dot never matches this clause.
            return MatchRemainder(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchLiteralElement: a dot yields theEmptyStream, and any other element yields
        /// cframe unchanged. It therefore reads as "the element is not a dot".
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the identity of the result matters here; the frame returned by
            // MatchLiteralElement is discarded.
            if ((object) MatchLiteralElement(exp, cframe, env, globals) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Requires exp to start with VisualBasicNameTable.DotCharacter. It skips that single dot
        /// and matches what follows as the TypeName segment. An empty list, or a list that starts
        /// with anything else, fails.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated condition is true only for a non-empty list whose car equals the dot
            // character.
            if (!((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VisualBasicNameTable.DotCharacter)))
            {
                exp = exp.cdr;
            }
            else
            {
                // This covers the end of the list as well as a non-dot element, so a scan that ran
                // off the end fails here.
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The list after the dot is passed as both position and segment start, so TypeName
            // begins right after the dot. For a b D c d it starts at c.
            return MatchSegmentRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same scan as MatchSegmentElements, but binds TypeName and finishes with
        /// MatchEmptyRemainder, which succeeds only at the end of the list. A second dot stops the
        /// scan with elements left over, so b D c after the first dot of a D b D c gives
        /// theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRemainder(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theSDrest = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName,  theSDrest));
            while ((object) exp != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A dot stops the scan, and MatchEmptyRemainder then fails because the list is not
                // empty.
                if ((object) (result = MatchOptionalSegmentItem(exp.car, itemFrame, env, globals)) == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return MatchEmptyRemainder(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!result.isSingletonStream())
                {
                    // Resumes through call label 4 for each frame when the item test yields
                    // several, carrying the original iseg as the TypeName start.
                    return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Kablok.Runtime.evaluator.environments.Frame) result.getHead();
                // Extends the TypeName segment past the accepted element. The binding in cframe
                // refers to this same SegmentAtom instance.
                theSDrest.setEnd(exp);
            }
            // Reached after every element was accepted; exp is now nil, so MatchEmptyRemainder
            // succeeds with the TypeName binding.
            return MatchEmptyRemainder(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe for any element that is not the dot character, and theEmptyStream for the
        /// dot itself.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegmentItem(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) MatchElementEquality(exp, cframe, env, globals) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the whole list has been consumed, and then returns cframe with its
        /// segment binding. Any elements left over fail the match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRemainder(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Positive dot test: it returns cframe when exp equalp VisualBasicNameTable.DotCharacter
        /// and theEmptyStream otherwise. MatchOptionalSegmentItem negates it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchElementEquality(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VisualBasicNameTable.DotCharacter))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The same dot test as MatchElementEquality, used negated by MatchOptionalItem in the
        /// LibraryName scan.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralElement(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VisualBasicNameTable.DotCharacter))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Like MatchStringElement, it accepts only a StringAtom. Its pattern is a single run of
        /// non-dot characters that must fill the whole string.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchStringBody(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchCharBody(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchCharBody(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the TypeName segment at the first character, with exp as both position and
            // start.
            return MatchCharSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds TypeName to the span from iseg and accepts characters while they are not dots. It
        /// succeeds only on reaching the end: a b c binds TypeName to a b c, while a b D c fails.
        /// On an empty list the loop is skipped and MatchEmptyCharList succeeds with an empty
        /// segment.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCharSegments(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theSDrest = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName,  theSDrest));
            while ((object) exp != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A dot ends the scan early, and MatchEmptyCharList then fails because characters
                // remain.
                if ((object) (result = MatchCharItem(exp.car, itemFrame, env, globals)) == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return MatchEmptyCharList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!result.isSingletonStream())
                {
                    // Resumes through call label 3 for each frame when the character test yields
                    // several.
                    return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Kablok.Runtime.evaluator.environments.Frame) result.getHead();
                // Moves the end of the TypeName segment past the accepted character.
                theSDrest.setEnd(exp);
            }
            return MatchEmptyCharList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negates MatchCharLiteral: a dot fails, and any other character passes with cframe
        /// unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCharItem(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) MatchCharLiteral(exp, cframe, env, globals) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when no characters are left.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCharList(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The dot test used by MatchCharItem.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCharLiteral(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VisualBasicNameTable.DotCharacter))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The keyword tests share one shape: they return cframe unchanged when expr equalp the
        /// named VisualBasicNameTable keyword, and theEmptyStream otherwise. This one checks
        /// VariantKeyword, the last keyword MatchAllClauses tries.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOne(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.VariantKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks StringKeyword. Its clause is tried before the string-atom clauses.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwo(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.StringKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks SingleKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThree(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.SingleKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks ObjectKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFour(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.ObjectKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks LongKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFive(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.LongKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks IntegerKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSix(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.IntegerKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks DoubleKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeven(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.DoubleKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks DateKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEight(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.DateKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks CurrencyKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNine(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.CurrencyKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks ByteKeyword.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTen(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.ByteKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks BooleanKeyword, the first keyword MatchAllClauses tries.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEleven(Kablok.Runtime.parser.sexpressions.Sexp @expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(VisualBasicNameTable.BooleanKeyword))
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Pattern for rule 2. It needs exactly three arguments, bound in order to
        /// UpgradeSolutionPath and VariableName. The third must be a SegmentAtom holding exactly
        /// one element of type VbTypeObjectVariant. The third argument itself, the segment and not
        /// its element, is bound to VariableType. Any other shape gives theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindThreeParts(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The length is checked first, so the three car and cdr steps below always find an
            // element.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.UpgradeSolutionPath, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableName, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                Kablok.Runtime.evaluator.streams.Flowable result = null;
                // A third argument that is not a SegmentAtom fails at once.
                if (((object) exp.car is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
                {
                    // segmentValue gives the list of elements the segment spans. CheckSingleSymbol
                    // needs exactly one, and AMHelper.isType must accept it as
                    // VbTypeObjectVariant.
                    result = CheckSingleSymbol(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
                    if ((object) result == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    // On success CheckSingleSymbol returns the frame it was given, so cframe keeps
                    // the two earlier bindings.
                    cframe = (Kablok.Runtime.evaluator.environments.Frame) result;
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // VariableType is bound only after the type check passes. A failed check returns
                // before the frame is complete.
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableType, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            // Any argument count other than three fails.
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list whose element AMHelper.isType accepts as
        /// VbTypeObjectVariant. An empty list, two or more elements, or another type gives
        /// theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckSingleSymbol(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbTypeObjectVariant, exp.car, env, globals))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 2. It defines Result as the original VariableType, runs
        /// ResolveVariableDeclaration only when TypeReplacementEnabled is not FALSE, and returns
        /// Result. Result must be defined before that call, because ResolveVariableDeclaration and
        /// CheckResultSome update it with setVariable in this same env. forceAllSolutions makes
        /// each step run now rather than lazily. With replacement off, the original segment comes
        /// back unchanged.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandChoice(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            ((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Result,  env.lookupVariable(SymbolCatalog.VariableType))).forceAllSolutions();
            ((object) env.lookupVariable(SymbolCatalog.TypeReplacementEnabled).getHead() == (object) Kablok.Runtime.evaluator.Globals.FALSE ? Kablok.Runtime.evaluator.Globals.TRUE :  ResolveVariableDeclaration(env, globals)).forceAllSolutions();
            // Result is looked up after the replacement steps, so it reflects any setVariable they
            // made.
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Calls Utils.LoadVariableDeclarationTypeReplacementBasedOnVariableName with the unwrapped
        /// strings of UpgradeSolutionPath, TypeReplacementFileName and VariableName, wraps the
        /// string it returns and defines it as Info. TypeReplacementFileName is not bound by
        /// BindThreeParts, so it comes from the enclosing env. If the IsNull function reports Info
        /// as null, Result is set to Compound.nil; otherwise CheckResultSome decides whether to
        /// replace Result.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveVariableDeclaration(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            ((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Info, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.kni.ImportUtils.wrapString(Utils.LoadVariableDeclarationTypeReplacementBasedOnVariableName(Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.UpgradeSolutionPath)), Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.TypeReplacementFileName)), Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.VariableName)))))).forceAllSolutions();
            // Only a head identical to Globals.FALSE counts as not null; any other head from
            // IsNull leads to setting Result to the empty list.
            return ((object) env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Info).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals).getHead() == (object) Kablok.Runtime.evaluator.Globals.FALSE ?  CheckResultSome(env, globals) :  env.setVariable(SymbolCatalog.Result, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        }
        /// <summary>
        /// Passes Info to VariableDeclarationTypeReplacementCreation and defines the value as
        /// NewTypeResult. Result becomes NewTypeResult only when CheckAnyMatch accepts it.
        /// Otherwise Result keeps the original VariableType and TRUE is returned.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckResultSome(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            ((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.NewTypeResult,  env.lookupVariable(SymbolCatalog.VariableDeclarationTypeReplacementCreation).apply(env.lookupVariable(SymbolCatalog.Info).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)  null, globals))).forceAllSolutions();
            // The TRUE returned on the rejecting path only serves as a value for forceAllSolutions
            // in ExpandChoice.
            return ((object) CheckAnyMatch(env, globals).getHead() == (object) Kablok.Runtime.evaluator.Globals.FALSE ? Kablok.Runtime.evaluator.Globals.TRUE :  env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.NewTypeResult)));
        }
        /// <summary>
        /// Returns Globals.TRUE when the head of NewTypeResult is a SegmentAtom over exactly one
        /// element of type VbVariantObjectReplacement. Anything else returns Globals.FALSE,
        /// including a plain atom or a segment of two elements.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckAnyMatch(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.NewTypeResult).getHead();
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each test starts from an empty PairFrame; only success or failure is used, not the
            // frame.
            if ((object) (result = ResolveSegmentGroup(exp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Kablok.Runtime.evaluator.Globals.TRUE;
            }
            result = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Accepts only a SegmentAtom and checks its element list with CheckSingleVariable. A
        /// non-segment expr fails at once.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentGroup(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            if ((expr is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                // On success CheckSingleVariable returns cframe unchanged, so no bindings are
                // added.
                result = CheckSingleVariable(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if ((object) result == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = (Kablok.Runtime.evaluator.environments.Frame) result;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The same one-element shape test as CheckSingleSymbol, but the type required by
        /// AMHelper.isType is VbVariantObjectReplacement.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckSingleVariable(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbVariantObjectReplacement, exp.car, env, globals))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Pattern for rule 1. It takes any three arguments and binds them without segment or type
        /// checks. The body only returns VariableType, so (p n t) evaluates to t.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindThreeItems(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any argument count other than three fails.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.UpgradeSolutionPath, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableName, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableType, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 1: it returns the third argument as bound by BindThreeItems.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnStoredValue(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.VariableType);
        }
        /// <summary>
        /// Pattern for rule 0, which needs at least one argument. The first is bound to XSymbol,
        /// and the guard in ContinueWithMatch must pass. Every surviving frame is then extended
        /// through call label 1, with FlagCallingFromTyper bound to a segment over all remaining
        /// arguments. An empty argument list fails.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The rest of the arguments, exp.cdr, is captured in the label 1 state together
                // with env and globals, so the segment binding is added after the guard has
                // filtered the frames.
                return ContinueWithMatch(BindMatchedItem(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable BindSegmentSpan(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both segment start and position; iseg plays no further part.
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // SegmentAtom(exp, nil) spans from exp to the end of the list. For args (x a b) the
            // binding covers a b; for (x) it is empty.
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FlagCallingFromTyper, (Kablok.Runtime.evaluator.streams.Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Runs the rule 0 guard in env extended with matchresult. A single guard value other than
        /// FALSE returns matchresult itself, and FALSE returns theEmptyStream. A stream of several
        /// guard values is filtered value by value through call label 0, which makes the same
        /// choice. A matchresult that is already theEmptyStream is returned as is.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            if ((object) matchresult != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                cframe = null;
                // The guard sees the new XSymbol binding through the adjoined env, although
                // ChooseBranch only reads TypeReplacementEnabled.
                cframe = ChooseBranch(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                if ((object) cframe == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    cframe = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (cframe.isSingletonStream())
                    {
                        // Any single guard value other than Globals.FALSE lets the match through
                        // unchanged.
                        if ((object) cframe != (object) Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            cframe = matchresult;
                        }
                        else
                        {
                            cframe = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // For several guard values, label 0 keeps matchresult once per value that
                        // is not FALSE.
                        return cframe.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
                    }
                }
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns FALSE while TypeReplacementEnabled has any head other than FALSE, and TRUE when
        /// it is FALSE. Rule 0 therefore applies only while type replacement is off.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ChooseBranch(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) env.lookupVariable(SymbolCatalog.TypeReplacementEnabled).getHead() != (object) Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Kablok.Runtime.evaluator.streams.Flowable falseResult = Kablok.Runtime.evaluator.Globals.FALSE;
                return falseResult;
            }
            return Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Binds the first argument to XSymbol in the frame it was given and returns the extended
        /// frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindMatchedItem(Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Returns the value bound to XSymbol, the first argument of rule 0.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnMatchedItem(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.XSymbol);
        }
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects given to flatmap. label
        /// selects the step to resume, state holds the values captured when the function was built,
        /// and arg is the current stream element. The casts here must match the array built at each
        /// flatmap site.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Labels 5, 4 and 3 resume MatchSegmentElements, MatchSegmentRemainder and
                // MatchCharSegments with state {exp, iseg, env, globals} and arg as the frame.
                case 5:
                    result = MatchSegmentElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 4:
                    result = MatchSegmentRemainder((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 3:
                    result = MatchCharSegments((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 2:
                    // Label 2, from rule 0 in apply. It adjoins the frame at the head of arg to
                    // the closure's own env field, stores the new env in the static
                    // InternalFunction.addjoinresult, and returns XSymbol from it. That static
                    // field is overwritten on every such call.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = ReturnMatchedItem(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Label 1 binds FlagCallingFromTyper over the remaining arguments in state[0],
                // extending the frame given as arg.
                case 1:
                    result = BindSegmentSpan((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Label 0 is the per-value guard. Any value other than Globals.FALSE keeps the
                // captured matchresult in state[0], and FALSE drops it.
                case 0:
                    if ((object) arg != (object) Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        result = (Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    }
                    else
                    {
                        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule apply runs. It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The env goes to ClosureAtom and is the env field read by apply and call. The globals
        /// argument is not stored.
        /// </summary>
        public PatternClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid. The pattern binds args into a frame; on success that
        /// frame's head is adjoined to the closure's env and the rule's body computes the value.
        /// exp is not matched. It selects rule 0's all-solutions mode when it is
        /// SymbolCatalog.CallXOperator, and it decides the outcome when the pattern fails.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable result = null;
            Kablok.Runtime.evaluator.streams.Flowable matchFrame = null;
            switch (closureid)
            {
                // Rule 3: one argument, classified by MatchAllClauses.
                case 3:
                    matchFrame = BindSingleItem(args, env, globals);
                    if ((object) matchFrame != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead()), globals);
                    }
                    break;
                // Rule 2: a three-argument typed declaration, resolved by ExpandChoice.
                case 2:
                    matchFrame = BindThreeParts(args, env, globals);
                    if ((object) matchFrame != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ExpandChoice(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead()), globals);
                    }
                    break;
                // Rule 1: three arguments, and the value is the third.
                case 1:
                    matchFrame = BindThreeItems(args, env, globals);
                    if ((object) matchFrame != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ReturnStoredValue(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead()), globals);
                    }
                    break;
                // Rule 0: the first argument is returned while type replacement is off.
                case 0:
                    matchFrame = BindFirstArgument(args, env, globals);
                    if ((object) matchFrame != (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // For an ordinary call only the first solution is used, taken through
                        // getHead.
                        if ((object) exp != (object) SymbolCatalog.CallXOperator)
                        {
                            result = ReturnMatchedItem(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead()), globals);
                        }
                        else
                        {
                            // With CallXOperator, every frame in matchFrame is mapped through
                            // label 2, so the caller receives XSymbol from each solution as a
                            // stream.
                            result = matchFrame.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Pattern failure is handled here by reference comparison with theEmptyStream,
            // whichever rule ran.
            if ((object) matchFrame == (object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // With CallXOperator the caller gets an empty stream of solutions instead of an
                // error.
                if ((object) exp == (object) SymbolCatalog.CallXOperator)
                {
                    result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A SymbolAtom exp is returned as it stands when no rule matched.
                    result = exp;
                }
                else
                {
                    // Any other exp raises OutOfTheLanguageException carrying that exp.
                    throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a new closure with the same closureid, bound to the given env. null is passed for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure2(closureid, env, null);
        }
    }
}
