/*
 * Matches a string atom of the form prefix, underscore, suffix, and succeeds only when the suffix
 * is one of three mouse event names. smatch turns the string into a char list. MatchSegmentList
 * then scans for an underscore and binds CompName to the text before it, while MatchSequenceItems
 * binds EventName to the rest, which must hold no further underscore. Each resulting frame is
 * adjoined to the environment, and ExpandSegments compares the event name with MouseUpEvent,
 * MouseMoveEvent and MouseDownEvent in turn through the numbered continuations in call. A frame is
 * kept when any of these comparisons is not FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures20
{
[Serializable]
public class BooleanPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
	/// <summary>
	/// Runs the event-name test in an environment that already carries the bindings of one matched
	/// frame.
	/// </summary>
	public Flowable MatchWithEnvironment(Environment env, Globals globals) {
            return ExpandSegments(env, globals);
        }
	public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStringAtom(exp, cframe, env, globals);
        }
	public Flowable ExpandSegments(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(UpgradeSymbols.TheEventName, env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            // The MouseUpEvent comparison comes first, and its answer is handed to label 4, which
            // is ReduceTrueBranch.
            return env.lookupVariable(UpgradeSymbols.StringEq).apply(env.lookupVariable(UpgradeSymbols.TheEventName).crossCons(((Sexp)VbNameTable.MouseUpEvent).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this,4,env,globals));
        }
	/// <summary>
	/// Continuation of the MouseUpEvent test: a non-FALSE answer is returned as is, while FALSE
	/// goes on to the MouseMoveEvent test via label 3, so the chain works as an OR. A symbolic
	/// answer throws because the test needs a constant.
	/// </summary>
	public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");}
            if (arg == Globals.FALSE) {
                return env.lookupVariable(UpgradeSymbols.StringEq).apply(env.lookupVariable(UpgradeSymbols.TheEventName).crossCons(((Sexp)VbNameTable.MouseMoveEvent).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this,3,env,globals));}
            else {
                return arg;
            }
        }
	/// <summary>
	/// Continuation of the MouseMoveEvent test: a non-FALSE answer ends the chain, and FALSE falls
	/// through to the MouseDownEvent test via label 2.
	/// </summary>
	public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");}
            if (arg == Globals.FALSE) {
                return env.lookupVariable(UpgradeSymbols.StringEq).apply(env.lookupVariable(UpgradeSymbols.TheEventName).crossCons(((Sexp)VbNameTable.MouseDownEvent).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this,2,env,globals));}
            else {
                return arg;
            }
        }
	/// <summary>
	/// Last link of the chain, where FALSE means none of the three event names matched.
	/// </summary>
	public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");}
            if (arg == Globals.FALSE) {
                return Globals.FALSE;}
            else {
                return arg;
            }
        }
	public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Any expression that is not a string yields the empty stream, so smatch fails for it.
            if (exp is StringAtom) {
                return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);}
            else {
                return KStream.theEmptyStream;
            }
        }
	public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentList(exp, exp, cframe, env, globals);
        }
	/// <summary>
	/// key is a single SegmentAtom held by the CompName binding, and setEnd stretches it as exp
	/// advances, so CompName always spans from iseg to the current position. For "Form1_MouseUp",
	/// the loop reaches "_" after five chars, CompName covers "Form1", and MatchTailEnd goes on
	/// past the underscore.
	/// </summary>
	public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // temp keeps the frame without CompName, so the promise can bind a fresh segment
            // instead of stacking a second binding.
            Frame temp = (Frame)cframe;
            Flowable rs = null;
            SegmentAtom key = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, key));
            while (exp != Compound.nil) {
                if (!((rs = MatchTailEnd(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                    // After a hit, the later positions are still explored lazily through label 1,
                    // which restarts the scan one char further on.
                    return rs.interleave(new GenericPromise(this,1,exp,iseg,temp,env,globals));}
                exp = exp.cdr;
                key.setEnd(exp);}
            // Here exp is nil, and MatchTailEnd fails on nil, so a string with no usable
            // underscore gives the empty stream.
            return MatchTailEnd(exp, cframe, env, globals);
        }
	public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Goes on only when the current char is an underscore, which is left out of both
            // segments.
            if (!(exp == Compound.nil || !exp.car.equalp((Sexp)VbNameTable.CharUnderscore))) {
                exp = exp.cdr;}
            else {
                return KStream.theEmptyStream;
            }
            return MatchSequenceItems(exp, exp, cframe, env, globals);
        }
	/// <summary>
	/// EventName spans from iseg to exp and grows by one char per loop. An underscore makes
	/// MatchHead fail and breaks with exp not yet nil, so MatchEndOfList fails. Only the last
	/// underscore therefore matches: for "A_B_Click", splitting at the first underscore leaves
	/// "B_Click" and fails, while the second split binds "Click".
	/// </summary>
	public Flowable MatchSequenceItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable rs = null;
            // MatchHead is threaded through temp, which lacks EventName, while the final frame is
            // cframe, which has it.
            Frame temp = cframe;
            SegmentAtom key = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, key));
            while (exp != Compound.nil) {
                if (!((rs = MatchHead(exp.car, temp, env, globals)) == KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (rs.isSingletonStream()) {
                        temp = (Frame)rs.getHead();}
                    else {
                        // A result with several frames resumes through label 0, once for each
                        // frame.
                        return rs.flatmap(new GenericInternalFunction(this,0,exp,iseg,env,globals));}}
                else {
                    break;
                }
                key.setEnd(exp);}
            return MatchEndOfList(exp, cframe, env, globals);
        }
	/// <summary>
	/// Succeeds with the frame unchanged for any char except an underscore.
	/// </summary>
	public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(MatchEllipsisMarker(exp, cframe, env, globals) == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;}
            return cframe;
        }
	public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;}
            else {
                return KStream.theEmptyStream;
            }
        }
	public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp((Sexp)VbNameTable.CharUnderscore))) {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }

/// <summary>
/// Dispatches the continuation labels created above, where the layout of state is the argument
/// order given when each GenericInternalFunction or GenericPromise was built.
/// </summary>
public override Flowable call(int label,  Object[] state, Sexp arg) {
            Flowable rs = null;
               switch (label) {
                case 6:
                    // Label 6 runs once for each frame produced by the string match, with state
                    // holding the environment and globals.
                    rs = MatchWithEnvironment(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if ((rs == KStream.theEmptyStream)) {
                        return KStream.theEmptyStream;}
                    if (rs.isSingletonStream()) {
                        if (!(rs == Globals.FALSE)) {
                            return (Sexp)arg;}
                        else {
                            return KStream.theEmptyStream;
                        }}
                    // Multiple boolean answers are filtered one by one, and label 5 hands back the
                    // saved frame arg.
                    return rs.flatmap(new GenericInternalFunction(this,5,arg));
                // Returns the frame saved in state[0] for each non-FALSE answer.
                case 5:
                    if (!(arg == Globals.FALSE )){
                        return (Flowable)state[0];}
                    else {
                        return KStream.theEmptyStream;
                    }
                case 4:
                    rs = ReduceTrueBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 3:
                    rs = ReduceFalseBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 2:
                    rs = ReduceConstant((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 1:
                	// Resumes the underscore scan at the position after state[0], keeping the
                	// original start state[1] and the frame state[2] without CompName.
                	rs = MatchSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    rs = MatchSequenceItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                }
            return rs;
              }
	/// <summary>
	/// Registers the instance in env under MouseEventNames, the same symbol it uses as its type.
	/// </summary>
	public  BooleanPattern(Environment e, Globals g) {
	env = e;
	globals = g;
	type = UpgradeSymbols.MouseEventNames;
	env.defineVariable(UpgradeSymbols.MouseEventNames, this);}
	public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable rs = null;
            Frame cframe = PairFrame.nil;
            // Matching starts from an empty frame, and label 6 filters each frame with the
            // event-name test.
            rs = MatchExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this,6,env,globals));
            return rs;
        }


}
}
