/*
 * Implements four pattern-matching closures over their argument lists, chosen by closureid in
 * apply. Id 0 takes a string plus one more argument, id 1 splits a string at each occurrence of
 * the separator keyword Keywords.z151085, id 2 takes any two arguments, and id 3 needs a string
 * whose first character equals one of nine keywords. Each matcher starts from an empty PairFrame,
 * binds symbols to SegmentAtom views of the string's character list and to the trailing argument,
 * and returns a stream of frames, or KStream.theEmptyStream when nothing matches. Multi-step
 * matches chain through flatmap and interleave with GenericInternalFunction and GenericPromise
 * objects that call back into call(label, state, arg), so each label and state layout in call must
 * agree with the place that creates it. apply then adjoins a matched frame to the closure's env
 * and passes it to a Build...Result method, which looks the bound symbols up and applies other
 * looked-up operators to lists built from them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq{
/// <summary>
/// Serializable closure atom whose behaviour is fixed by closureid. The same instance is the
/// DelayedCallInterface target for every deferred continuation it creates, so each continuation's
/// arguments travel in the object array passed with its label rather than in fields.
/// </summary>
[System.SerializableAttribute()]
public class                   StringUtilityClosures           : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Last step of the id 3 match, reached through call label 15 with the arguments left after the
/// string. It binds z151197 to that one remaining argument in the frame built so far and returns
/// the extended frame as the match result.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixedTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The empty then-branch inverts the test: the binding happens only when exactly one
        // argument remains. Zero remaining arguments, or two or more, make the match fail with the
        // empty stream, so the closure rejects extra arguments.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){}else
        {
// The frame returned by addBinding is the one that carries the new binding, so that returned frame
// is the one kept and returned.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151197,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            return cframe;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Argument matcher for id 2. It accepts exactly two arguments of any kind and binds m49754 to the
/// first and z149775 to the second in a fresh PairFrame. Unlike the other matchers there is no
/// string check and no continuation, so at most one frame can result.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Length must be exactly 2; one, three or no arguments all fall through to the empty
        // stream, which apply treats as no match.
        if (exp.Length() == 2) {

            // Bindings are made in argument order, advancing exp with cdr between them so the
            // second binding reads the second argument.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149775,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Starts the separator scan with the segment start and the scan position both at the first
/// character, so the prefix segment begins empty.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        return this.ScanForSeparator(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the character list from exp looking for the separator keyword, while iseg marks the fixed
/// start of the prefix segment. Every position holding the separator yields one frame: the first
/// one found is returned at once and the later ones are produced lazily through the label 2
/// promise. Example: for chars [a, S, b, S, c] with S the separator, the frames found are
/// z151105=[a], z151115=[b, S, c] and z151105=[a, S, b], z151115=[c].
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Kept so the resumed scan starts from the frame without this call's z151105 binding; each
        // solution then gets its own prefix binding instead of stacking one per separator.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial = null;
        // The prefix segment runs from iseg up to exp. It starts empty here and its end is moved
        // forward in place as the scan advances.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tempseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound before the scan so that the frame MatchSeparator extends already carries the
            // prefix. Because tempseg is changed in place, the bound value has its end at the
            // position where the separator is found, and the method returns before moving it
            // again.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151105,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tempseg)));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // MatchSeparator returns something other than the empty stream only when the current
            // character is the separator, and then it is the frame extended with the suffix.
            if ((partial = this.MatchSeparator(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Returns this match and defers the rest of the scan. Label 2 re-enters
                // ScanForSeparator one character past this separator with the same iseg and the
                // saved start frame, and interleave combines those later solutions with this one.
                return partial.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2,
                    new object[] { exp, iseg, startFrame, env, globals }));
            }
            else
            {
                // No separator here: the current character joins the prefix by advancing exp and
                // moving the segment end to the same place.
                exp = exp.cdr;
                tempseg.setEnd(exp);
            }
            }
        // Reached only once exp is nil, where MatchSeparator returns the empty stream. A string
        // without the separator, or the exhausted tail of a resumed scan, therefore yields no
        // further frames.
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchSeparator(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only when exp is non-empty and its first character equals Keywords.z151085 by equalp.
/// The separator itself is skipped and everything after it becomes the suffix.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The nil test comes first so that car is never read on an empty list.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Keywords.z151085))
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // Steps past the separator so it belongs to neither the prefix nor the suffix segment.
        exp = exp.cdr;
        return this.BindSuffix(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds z151115 to a segment from exp to the end of the character list. When the separator was the
/// last character, exp is nil and the suffix segment is empty.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151115,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        return cframe;
}
/// <summary>
/// Builds the id 2 result. The operator bound to z151159 is applied to a three-element list: the
/// first argument, the result of applying z149699 to the keyword list, and the second argument.
/// Both arguments come from the frame made by MatchPairArgs, which apply has adjoined to env.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // The 32-entry keyword list is built once and cached in the static Keywords.z151191, so later
    // calls reuse the same list. It holds the 31 keywords m51160, z151161, … m51190 in that order,
    // followed by the separator keyword z151085 that MatchSeparator tests for.
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordList = Keywords.z151191!=null?Keywords.z151191:
                 (Keywords.z151191=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51160),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151161),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51162),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151163),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51164),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151165),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51166),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151167),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51168),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151169),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51170),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151171),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51172),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151173),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51174),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151175),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51176),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151177),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51178),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151179),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51180),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151181),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51182),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151183),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51184),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151185),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51186),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151187),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51188),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151189),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51190),
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z151085),
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))))))))))))))))));
            // Read inside out: z149699 receives keywordList as its argument list, crossCons places
            // that result between the two bound arguments, and z151159 is applied to that list
            // with a null second argument.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151159)).apply(
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.m49754)).crossCons(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z149699)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)keywordList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z149775)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
/// <summary>
/// First step of the id 0 match. Only a StringAtom argument proceeds, converted to its character
/// list; any other value gives the empty stream.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchWholeChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Passes the list as both segment start and scan position, so the segment covers the whole string.
/// An empty character list still matches, with an empty segment.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        return this.BindWholeSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds z151105 to a segment from exp to the end of the list, which here means every character of
/// the string.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151105,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        return cframe;
}
/// <summary>
/// Builds the id 1 result from one split frame. ApplyOperator is applied to the prefix characters,
/// then the trailing argument z151139, then the suffix characters, so the separator's place is
/// taken by that argument. The operator bound to z151131 is then applied to the list of that result
/// followed by z151139. Example: for chars [a, S, b] and trailing argument x, ApplyOperator
/// receives (a x b) and z151131 receives that result and x.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSplitResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151131)).apply(
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.ApplyOperator)).apply(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151105)).crossAppend(
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151139)).crossCons(
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151115)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151139)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
/// <summary>
/// Argument matcher for id 0. The first argument is matched as a string, then flatmap label 0 runs
/// BindWholeTarget on each resulting frame with the remaining arguments, so exactly two arguments
/// are needed in all.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // flatmap applies the label 0 continuation to every frame MatchWholeString yields;
            // state carries the remaining arguments, env and globals in the order call reads them.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchWholeString(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0,
                    new object[] { exp.cdr, env, globals }));
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Label 0 continuation. It binds z151139 to the single argument after the string, so the frame
/// then holds both z151105 and z151139.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // As in BindPrefixedTarget, the empty then-branch means only exactly one remaining
        // argument is accepted.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){}else
        {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151139,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            return cframe;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Label 3 continuation for the split matcher, with the same rule as BindWholeTarget: exactly one
/// argument must follow the string, and it becomes z151139, the value that BuildSplitResult puts
/// where the separator stood.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){}else
        {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151139,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            return cframe;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Single entry point for every deferred step. GenericInternalFunction (given to flatmap) and
/// GenericPromise (given to interleave) call back here with the label set when they were created
/// and their state array. Flatmap labels 0, 1, 3, 4, 13, 14, 15 and 16 receive the current frame
/// through arg; promise labels 2 and 5 to 12 ignore arg and read everything from state.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // result stays null for a label not listed here, so every label created elsewhere needs a
        // matching case.
        switch (label) {
        case 16:
            // Labels 16, 4 and 1 finish the id 3, 1 and 0 closures when apply asks for every
            // solution. Each frame is adjoined to the closure's env, parked in the static
            // InternalFunction.addjoinresult, and passed on to the matching builder with state[0]
            // as globals.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildPrefixedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 15:
            // state holds the arguments left after the string, then env and globals; arg is the
            // frame produced by the prefix-character and tail matching.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BindPrefixedTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        case 14:
            // state[0] is the character list after the first character; the frame in arg already
            // binds m51198 and has passed the keyword test.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        case 13:
            // state[0] is the first character itself; it is tested against the nine prefix
            // keywords using the frame that binds it.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchBoundPrefixChar(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        case 12:
            // Labels 12 down to 6 form a chain. Each one tests the character against one keyword
            // and interleaves the result with a promise for the next lower label, passing on the
            // same state of character, frame, env and globals. Label 12 tests m49838 through
            // MatchPrefixChar8, and each lower label moves one method down.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar8(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 11:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar7(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 10:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar6(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 9:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar5(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 8:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar4(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 7:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar3(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 6:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5,
                    new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
            break;
        case 5:
            // End of the chain: no further promise is made, so the tests run from MatchPrefixChar9
            // in MatchAnyPrefixChar down to MatchPrefixChar1 here, nine keywords in all.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.MatchPrefixChar1(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        case 4:
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            // Same pattern as label 16, for the split closure and BuildSplitResult.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildSplitResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 3:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BindSplitTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        case 2:
            // Resumes the split scan one character past the separator at state[0], keeping the
            // original prefix start state[1] and the frame saved before the prefix binding, so the
            // resumed solutions do not include this call's binding.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.ScanForSeparator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
            break;
        case 1:
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            // Same pattern as label 16, for the whole-string closure and BuildWholeResult.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildWholeResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 0:
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BindWholeTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        }
        return result;
}
/// <summary>
/// Argument matcher for id 1. It splits the first argument if it is a string, then label 3 requires
/// exactly one further argument for each split frame. The stream can hold one frame per separator
/// occurrence, and none if the separator never appears.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchSplitString(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3,
                    new object[] { exp.cdr, env, globals }));
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Only a StringAtom proceeds; its character list is scanned for the separator, and any other value
/// fails with the empty stream.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchSplitChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Tests exp against the nine prefix keywords. MatchPrefixChar9 is tried now and the other eight
/// through the label 12 promise chain; each success gives back the frame unchanged. If the nine
/// keywords are distinct, at most one test succeeds, and when exp equals none of them every link is
/// empty and the prefix match fails.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyPrefixChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial = null;
        // The promise gets the original frame, so every keyword test sees the same bindings,
        // including m51198.
        return (partial = this.MatchPrefixChar9(
                          exp, cframe, env, globals)).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12,
                            new object[] { exp, startFrame, env, globals }));
}
/// <summary>
/// Each MatchPrefixCharN compares exp with one keyword through equalp and returns the frame itself
/// as the match, adding no binding; a mismatch gives the empty stream.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar9(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.z149839))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 12.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.m49838))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 11.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.z149837))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 10.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.m49836))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 9.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.z149835))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 8.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.m49834))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 7.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.z149833))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 6.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.m49832))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Tested through call label 5, the last link of the chain.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixChar1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (!exp.equalp(Keywords.z149831))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
}
/// <summary>
/// Argument matcher for id 3. The first argument must be a string whose first character is one of
/// the prefix keywords, then label 15 requires exactly one more argument. Example: for a string
/// with characters [K, y, z], where K is one of the keywords, and a second argument v, the frame
/// binds m51198=K, SegmentKey=[y, z] and z151197=v.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchPrefixedString(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15,
                    new object[] { exp.cdr, env, globals }));
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Only a StringAtom proceeds, as its character list; any other value fails with the empty stream.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.MatchPrefixedChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Needs at least one character, so an empty string yields the empty stream. The first character is
/// bound and tested in BindPrefixChar, then label 14 binds the remaining characters on each frame
/// that passed.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // state carries the characters after the first, for MatchPrefixTail through label 14.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this.BindPrefixChar(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 14,
                    new object[] { exp.cdr, env, globals }));
        }
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Passes the rest of the list as both segment start and scan position; for a one-character string
/// the rest is nil and the tail segment is empty.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        return this.BindPrefixTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds SegmentKey to a segment from exp to the end of the list, the name BuildPrefixedResult
/// reads for the tail characters.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        return cframe;
}
/// <summary>
/// Binds m51198 to the first character before testing it, so the character is already in the frame
/// when label 13 checks it against the keywords.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51198,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
        // The extended frame itself is flatmapped, so the keyword test runs on it with the
        // character passed again in state.
        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13,
                    new object[] { exp, env, globals }));
}
/// <summary>
/// Label 13 target; forwards to the keyword test with the frame that already binds m51198.
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundPrefixChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        return this.MatchAnyPrefixChar(exp, cframe, env, globals);
}
/// <summary>
/// Builds the id 3 result. ApplyOperator is applied to a list of z151197 (the trailing argument),
/// then m51198 (the first character), then the tail characters. The operator bound to z151157 is
/// then applied to that result followed by z151197. Example: with trailing argument v and
/// characters [K, y, z], ApplyOperator receives (v K y z).
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPrefixedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151157)).apply(
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.ApplyOperator)).apply(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151197)).crossCons(
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.m51198)).crossCons(
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.SegmentKey)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151197)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
/// <summary>
/// Builds the id 0 result: ApplyOperator is applied to the string's characters as its argument
/// list, for example (a b c) for characters [a, b, c].
/// </summary>
public     Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWholeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.ApplyOperator)).apply(
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.z151105)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
/// <summary>
/// Selects which matcher apply runs: 0 whole string, 1 split, 2 pair, 3 prefixed. getcopy carries
/// it to the copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// env is handed to the ClosureAtom base; apply and call adjoin matched frames to the closure's
/// env.
/// </summary>
public     StringUtilityClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
    base(env)
{
    this.closureid = cid;
}
/// <summary>
/// Matches args with the matcher for closureid and, on success, runs the matching builder in the
/// closure env extended with a match frame. exp acts as a mode flag: SymbolCatalog.EndMarker asks
/// for the lazy stream of all results through flatmap (labels 16, 4 and 1), and any other value
/// takes only the first frame. Id 2 has no such branch and always uses its single frame.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable args1 = null;
    switch (this.closureid) {
    // Prefixed-string closure; its continuations use labels 12 to 16.
    case 3: {
        args1=this.MatchPrefixedArgs(args, this.env, globals);
        // Every matcher in this class signals no match by returning theEmptyStream itself, so a
        // reference comparison is enough.
        if (args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
// A non-EndMarker exp means the caller wants one value, not a stream of alternatives.
if (exp != SymbolCatalog.EndMarker)
        {
            // getHead takes the first frame only; further solutions are not examined.
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildPrefixedResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);

        }
        else {
        // Defers the builder onto every frame in args1, giving one result per way the arguments
        // matched.
        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 16, new object[] { globals }));
                }
        }
        }
        break;
    // Pair closure; it needs no continuation labels because MatchPairArgs binds both arguments
    // directly.
    case 2: {
        args1=this.MatchPairArgs(args, this.env, globals);
        if (args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildPairResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);
        }
        }
        break;
    // Split closure; its continuations use labels 2, 3 and 4, so with EndMarker each separator
    // occurrence gives a result.
    case 1: {
        args1=this.MatchSplitArgs(args, this.env, globals);
        if (args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
if (exp != SymbolCatalog.EndMarker)
        {
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildSplitResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);

        }
        else {
        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] { globals }));
                }
        }
        }
        break;
    // Whole-string closure; its continuations use labels 0 and 1.
    case 0: {
        args1=this.MatchWholeArgs(args, this.env, globals);
        if (args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
if (exp != SymbolCatalog.EndMarker)
        {
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildWholeResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);

        }
        else {
        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals }));
                }
        }
        }
        break;
    }
    // No match: with EndMarker the caller gets an empty stream; otherwise a symbol exp is returned
    // as it stands, and any other exp raises OutOfTheLanguageException.
    if (args1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
if (exp == SymbolCatalog.EndMarker)
        {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }
        else {
        // The symbol passed as exp is returned itself as the fallback value when the arguments do
        // not fit.
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        {
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp;
        }
        else { 
        // failure
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        }
    }
    return result;
}
/// <summary>
/// Makes a fresh closure with the same closureid bound to the given environment. No match state
/// needs copying, since every apply starts from an empty PairFrame.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
        return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.StringUtilityClosures(this.closureid, env, null);
}
}
}
