/*
 * Recognises one invalid-statement shape in a parsed s-expression by trying several alternative
 * patterns and combining the frames each one yields. Matching starts in smatch with an empty
 * frame. It tries a comment statement, then a directive, then a finalizer statement, then a
 * compound whose first element is a label or nop statement. Each later alternative is packed into
 * a GenericPromise that carries a numeric label and its arguments, and call later dispatches on
 * that label to run the right matcher. The constructor registers the instance in the environment
 * under the rule's own symbol.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {
    [Serializable]
    public class InvalidStatRuleProperty : Property {
        /// <summary>
        /// Combines the comment-statement matches with promise label 4, which chains on to
        /// directive (4), finalizer (3) and statement list (2). The frame is saved in qqq so the
        /// promise gets the incoming frame.
        /// </summary>
        public Flowable MatchInvalidStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame qqq = cframe;
            Flowable aaa = null;
            aaa = MatchCommentStatement(exp, cframe, env, globals);                

            return aaa.interleave(new GenericPromise(this, 4, exp, qqq, env, globals));

        }




/// <summary>
/// A statement list is matched only as a compound; there is no separate type check.
/// </summary>
public Flowable MatchStatementList(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchCompound(exp, cframe, env, globals);
             }
/// <summary>
/// Type checks like this one return the unchanged frame on success, so a match adds no bindings,
/// and return the empty stream on failure.
/// </summary>
public Flowable MatchFinalizerStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!AMHelper.isType(OnErrorSymbols.FinalizerStatementRule, exp, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
             }
public Flowable MatchDirective(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!AMHelper.isType(OnErrorSymbols.DirectiveRule, exp, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
             }
public Flowable MatchCommentStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!AMHelper.isType(OnErrorSymbols.CommentStatementRule, exp, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
             }
/// <summary>
/// The expression is replaced by the result of wfeCheckExpression, and a null result means no
/// match. The cast to Compound assumes that a non-null result is a compound.
/// </summary>
public Flowable MatchCompound(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
                {
                    return MatchHeadAndRest((Compound)exp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                 }

             }
/// <summary>
/// Compound.nil is compared by reference, so an empty list yields no match before car or cdr are
/// read.
/// </summary>
public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!((object)exp==(object)Compound.nil))
                {
                    // Each frame that the head match produces is fed through flatmap into label 1
                    // together with the tail. For (LabelStatement A B), the head LabelStatement
                    // matches and call(1) receives (A B) plus that frame.
                    return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else  
                {
                    return KStream.theEmptyStream;
                }

             }
public Flowable MatchRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindRest(exp, exp, cframe, env, globals);
             }
/// <summary>
/// Binds Rest to a segment that runs from exp to the end of the list, so the whole tail is captured
/// whatever its length, including the empty tail. The new frame is returned as the single result.
/// </summary>
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Binding(OnErrorSymbols.Rest,
                   new SegmentAtom(exp, Compound.nil)));    
             }
/// <summary>
/// The head may be a label statement, or a nop statement through promise label 0. The original
/// frame is saved in qqq for the promise.
/// </summary>
public Flowable MatchHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Frame qqq = cframe;
                Flowable aaa = null;
                aaa = MatchLabelStatement(exp, cframe, env, globals);                

                return aaa.interleave(new GenericPromise(this, 0, exp, qqq, env, globals));
             }
public Flowable MatchNopStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Accepts either the bare symbol or a typed expression whose inner expression
                // equals the symbol, so a type annotation does not block the match.
                if(!(exp.equalp(OnErrorSymbols.NopStatement) || exp.typedExpressionp() && exp.getExpression().equalp(OnErrorSymbols.NopStatement)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
             }
public Flowable MatchLabelStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!(exp.equalp(OnErrorSymbols.LabelStatement) || exp.typedExpressionp() && exp.getExpression().equalp(OnErrorSymbols.LabelStatement)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
             }

            /// <summary>
            /// Runs the deferred alternatives by label. For every label except 1, state holds exp,
            /// frame, env and globals in that order. Label 1 is the flatmap continuation: state
            /// holds the tail, env and globals, and the frame comes from arg, which is the result
            /// of the head match.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
            
                // Label 4 leads to directive, then label 3. Label 3 leads to finalizer, then label
                // 2. That preserves the order in which the alternatives are tried.
                case 4: {
                    ret = MatchDirective((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 3, (Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                }
            
                case 3: {
                    ret = MatchFinalizerStatement((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 2, (Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                }
            
                case 2: {
                    ret = MatchStatementList((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                }
            
                case 1: {
                    ret = MatchRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
            
                case 0: {
                    ret = MatchNopStatement((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                }
            
            }
            return ret;        
}        
/// <summary>
/// Stores env and globals and sets type before registering this object. defineVariable makes the
/// instance reachable under the InvalidStatRule symbol in the given environment.
/// </summary>
public InvalidStatRuleProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        : base() {
            env = e;
            globals = g;
                type = OnErrorSymbols.InvalidStatRule;
                env.defineVariable(OnErrorSymbols.InvalidStatRule, this);
                            }

        /// <summary>
        /// Entry point for a match. It starts from the empty PairFrame.nil, so the only binding a
        /// result can carry is Rest from the statement-list path.
        /// </summary>
        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable ret = null;
            Frame cframe = PairFrame.nil;
              
            ret = MatchInvalidStatement(exp, cframe, env, globals);
             return ret;
        }
    }
}
