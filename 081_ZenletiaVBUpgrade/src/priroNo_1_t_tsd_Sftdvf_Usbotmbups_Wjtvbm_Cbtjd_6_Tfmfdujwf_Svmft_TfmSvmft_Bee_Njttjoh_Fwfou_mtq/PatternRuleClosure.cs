/*
 * Implements four pattern-matched procedures in one closure type, selected by closureid. Each
 * apply call first matches the argument list against a fixed shape, which gives a frame of
 * bindings or the empty stream. On a match it runs the paired body in the captured environment
 * extended with that frame. The id-2 body splits a string argument at the first separator atom
 * into prefix and rest segments. Later split points are deferred through a GenericPromise that
 * call resumes. Unmatched arguments fall back to the expression passed to apply.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

#pragma warning disable 162,618

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq {
    [System.Serializable]
    public class PatternRuleClosure:ClosureAtom {
    
        /// <summary>
        /// Pattern for id 3: it succeeds only on exactly four arguments, binding them in order to
        /// z1168949, m168938, m168844 and z1168875. Any other length yields the empty stream, which
        /// apply treats as no match.
        /// </summary>
        public Flowable MatchReturnFirst(Compound exp,Environment env,Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 4) {
                frame=frame.addBinding(new Binding(VariableNames.z1168949,(Flowable)exp.car));
                exp=exp.cdr;
                frame=frame.addBinding(new Binding(VariableNames.m168938,(Flowable)exp.car));
                exp=exp.cdr;
                frame=frame.addBinding(new Binding(VariableNames.m168844,(Flowable)exp.car));
                exp=exp.cdr;
                frame=frame.addBinding(new Binding(VariableNames.z1168875,(Flowable)exp.car));
                exp=exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    
    
        /// <summary>
        /// Body for id 3: returns the first of the four arguments, read back from the frame that
        /// apply adjoined.
        /// </summary>
        public Flowable ReturnFirst(Environment env,Globals globals) {
            return env.lookupVariable(VariableNames.z1168949);
        }
    
    
        /// <summary>
        /// Pattern for id 1: exactly three arguments, bound to the same three names the id-3
        /// pattern uses for its last three.
        /// </summary>
        public Flowable MatchAddEventRule(Compound exp,Environment env,Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 3) {
                frame=frame.addBinding(new Binding(VariableNames.m168938,(Flowable)exp.car));
                exp=exp.cdr;
                frame=frame.addBinding(new Binding(VariableNames.m168844,(Flowable)exp.car));
                exp=exp.cdr;
                frame=frame.addBinding(new Binding(VariableNames.z1168875,(Flowable)exp.car));
                exp=exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    
    
        /// <summary>
        /// Saves z1168913 into the new local m168912 before overriding it, so the last step can
        /// restore it. Each step's result is forced with forceAllSolutions before the next step
        /// reads the variables it changed.
        /// </summary>
        public Flowable AddEventRule(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(VariableNames.m168912,env.lookupVariable(VariableNames.z1168913))).forceAllSolutions();
            env.setVariable(VariableNames.z1168913,(Flowable)Globals.TRUE).forceAllSolutions();
            // Rebuilds m168914 and passes the whole list to m168840. First, z1168915 is applied to
            // a two-element list: a new id-2 closure and the_sexecuting of m168942 with z1168875.
            // The closure captures this env, so it sees the three matched arguments. That result
            // is appended to the current m168914.
            env.setVariable(VariableNames.m168914,env.lookupVariable(VariableNames.m168840).apply(env.lookupVariable(VariableNames.m168914).crossAppend(env.lookupVariable(VariableNames.z1168915).apply(new PatternRuleClosure(2,env,globals).crossCons(MUtils.the_sexecuting(VariableNames.m168942,env.lookupVariable(VariableNames.z1168875)).crossCons((Flowable)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
            // Restores z1168913 to its saved value; the value returned by setVariable is this
            // call's result.
            return env.setVariable(VariableNames.z1168913,env.lookupVariable(VariableNames.m168912));
        }
    
    
        /// <summary>
        /// Pattern for id 2: exactly one argument, bound to z1168919; an empty or longer list
        /// fails.
        /// </summary>
        public Flowable MatchEventName(Compound exp,Environment env,Globals globals) {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame=frame.addBinding(new Binding(VariableNames.z1168919,(Flowable)exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable ApplyEventRule(Environment env,Globals globals) {
            return ApplyEventRuleBody(env,globals);
        }
    
    
        public Flowable ApplyEventRuleBody(Environment env,Globals globals) {
            // Only the head of the bound argument is used as the value to split.
            Sexp eventName = env.lookupVariable(VariableNames.z1168919).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // Only the head of the match stream, the split at the earliest separator, is taken
            // here.
            if ((match=MatchStringPattern(eventName,frame,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)match.getHead());
                // With a split, the list's first element is z1168937 applied to the prefix segment
                // z1168933. The remaining elements are the same as in the other branch.
                return env.lookupVariable(VariableNames.m168936).apply(env.lookupVariable(VariableNames.z1168937).apply(env.lookupVariable(VariableNames.z1168933).crossAppend((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(VariableNames.m168938).crossCons(env.lookupVariable(VariableNames.z1168843).apply(env.lookupVariable(VariableNames.m168844).crossCons(SharedAtoms.z1168939.crossCons(env.lookupVariable(VariableNames.m168938).crossCons((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(VariableNames.m168894).apply(env.lookupVariable(VariableNames.m168938).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)))),null,globals);
            }
            else {
                // No separator, or not a string: the list starts with m168844 itself instead of a
                // value derived from the prefix.
                frame=PairFrame.nil;
                env=env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(VariableNames.m168936).apply(env.lookupVariable(VariableNames.m168844).crossCons(env.lookupVariable(VariableNames.m168938).crossCons(env.lookupVariable(VariableNames.z1168843).apply(env.lookupVariable(VariableNames.m168844).crossCons(SharedAtoms.z1168939.crossCons(env.lookupVariable(VariableNames.m168938).crossCons((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(VariableNames.m168894).apply(env.lookupVariable(VariableNames.m168938).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)))),null,globals);
            }
        }
    
    
        /// <summary>
        /// Only StringAtom values are matched, as a list of characters; anything else fails without
        /// binding.
        /// </summary>
        public Flowable MatchStringPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if (exp is StringAtom) {
                return MatchCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    
    
        public Flowable MatchCharList(Compound exp,Frame cframe,Environment env,Globals globals) {
            return MatchPrefixSegment(exp,exp,cframe,env,globals);
        }
    
    
        /// <summary>
        /// Scans for the first separator at or after exp. The segment runs from iseg up to exp and
        /// is bound as z1168933, and setEnd widens it in place as the scan advances. Example with
        /// [a, S, b], where S is the separator: a fails and the segment grows to [a]. Then S
        /// matches, giving prefix [a] and rest [b]. The promise later resumes at [b] with the same
        /// iseg, so a further S would yield a longer prefix.
        /// </summary>
        public Flowable MatchPrefixSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            // Kept without the segment binding, so a resumed search starts from the caller's frame
            // and adds a fresh segment.
            Frame startFrame = cframe;
            Flowable match = null;
            SegmentAtom segment = new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(VariableNames.z1168933,(Flowable)segment));
            while (exp != Compound.nil) {
                if ((match=MatchSeparator(exp,cframe,env,globals)) != KStream.theEmptyStream) {
                    Flowable firstMatch = match;
                    PatternRuleClosure caller = this;
                    int label = 0;
                    // Saves the scan position and arguments, so that call with label 0 restarts
                    // one element past this separator.
                    object[] state = new object[5];
                    state[0]=exp;
                    state[1]=iseg;
                    state[2]=startFrame;
                    state[3]=env;
                    state[4]=globals;
                    // Yields this split first and defers the search for later separators until the
                    // stream is pulled.
                    return firstMatch.interleave(new GenericPromise(caller,label,state));
                    
                }
                exp=exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream: a list with no separator has no
            // split.
            return MatchSeparator(exp,cframe,env,globals);
        }
    
    
        public Flowable MatchSeparator(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Succeeds only when the current element equals the separator atom; the separator
            // itself is skipped before the remainder is bound.
            if (!(exp == Compound.nil || !exp.car.equalp(SharedAtoms.z1168923))) {
                exp=exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp,exp,cframe,env,globals);
        }
    
    
        public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            // Binds m168922 to the segment running from just after the separator to the end of the
            // list.
            return cframe=cframe.addBinding(new Binding(VariableNames.m168922,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
        }
    
    
        public Flowable MatchDefaultArg(Compound exp,Environment env,Globals globals) {
            Frame frame = PairFrame.nil;
            // Pattern for id 0: exactly one argument equal to SharedAtoms.m168878, binding
            // nothing.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SharedAtoms.m168878))) {
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable ReturnDefault(Environment env,Globals globals) {
            return SharedAtoms.z1168907;
        }
    
        /// <summary>
        /// Resumes deferred work from a GenericPromise. Label 0 restarts MatchPrefixSegment one
        /// element after the saved position; other labels return null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) {
            Flowable result = null;
            int selector = label;
            switch (selector) {
                case 0:
                {
                    result=MatchPrefixSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                }
            }
            return result;
        }
    
        /// <summary>
        /// Selects which pattern and body apply runs; values outside 0 to 3 leave match null, so
        /// apply returns null.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// globals is not stored; only env reaches the base closure.
        /// </summary>
        public PatternRuleClosure(int cid, Environment env,Globals globals):base(env) {
            this.closureid=cid;
        }
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable match = null;
            // Each body runs in the captured environment extended with the match frame, not in the
            // caller's environment.
            switch (closureid) {
                case 2:
                    match=MatchEventName(args,env,globals);
                    if (match!=KStream.theEmptyStream) {
                        ret=ApplyEventRule(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
                case 3:
                    match=MatchReturnFirst(args,env,globals);
                    if (match!=KStream.theEmptyStream) {
                        ret=ReturnFirst(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
                case 1:
                    match=MatchAddEventRule(args,env,globals);
                    if (match!=KStream.theEmptyStream) {
                        ret=AddEventRule(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
                case 0:
                    match=MatchDefaultArg(args,env,globals);
                    if (match!=KStream.theEmptyStream) {
                        ret=ReturnDefault(env.adjoin((Frame)match.getHead()),globals);
                    }
                    break;
            }
            // No match: the name z1169039 yields the empty stream, any other symbol is returned as
            // is, and any other expression throws.
            if (match==KStream.theEmptyStream) {
                if (exp == VariableNames.z1169039) {
                    ret=KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    ret=exp;
                }
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return ret;
        }
    
        /// <summary>
        /// Copies keep the closure id but capture the given environment instead of the current one.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternRuleClosure(closureid,env,null);
        }
    }
}
