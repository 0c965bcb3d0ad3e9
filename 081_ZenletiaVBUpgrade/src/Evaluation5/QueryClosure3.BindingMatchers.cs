/*
 * Pattern matchers for nested s-expression forms, each producing a lazy stream of binding frames.
 * ClauseMatcher2 registers itself in an environment under its type symbol and starts matching from
 * an empty frame. SequenceMatcher and TailSequenceMatcher both accept a form headed by
 * RubyObjectAmpersand. Each binds some leading arguments, then scans the remaining arguments for a
 * nested VbPropKeyword form, binding as segments the skipped prefix, the keyword form's trailing
 * arguments and the items after it. Continuations are packaged as the matcher, an integer label
 * and a state array, and the override of call dispatches on that label to the method that resumes
 * the work.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
    public partial class QueryClosure3 : ClosureAtom
    {
        public partial class ClauseMatcher2 : Property
        {
            /// <summary>
            /// Besides storing its context, this defines a variable in e named by the same symbol
            /// used as type, bound to this instance, so e must be non-null.
            /// </summary>
            public ClauseMatcher2(Environment e, Globals g)
            {
                this.globals = g;
                this.env = e;
                this.type = MigrationSymbols.MenuObjectDeclaration;
                this.env.defineVariable(MigrationSymbols.MenuObjectDeclaration, this);
            }

            /// <summary>
            /// Matching starts from PairFrame.nil, the empty frame, and exp is handed to pMatch;
            /// its stream is returned as is.
            /// </summary>
            public override Flowable smatch(Sexp exp, Environment env, Globals globals)
            {
                Flowable result = null;
                Frame cframe = PairFrame.nil;
                result = pMatch(exp, cframe, env, globals);
                return result;
            }
        }
        [Serializable()]
        public class SequenceMatcher : SchMatcherFunc
        {
            Environment env = null;
            
            public SequenceMatcher(Environment e)
            {
                this.env = e;
            }

            
            /// <summary>
            /// The functor check yields null when exp is not a form headed by RubyObjectAmpersand,
            /// and the match then gives the empty stream; otherwise the argument list (the cdr)
            /// goes on to BindLeadingItems.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, 
        Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand);
                if (((Sexp) exp) != null)
                {
                    
                    return BindLeadingItems(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds the first two arguments, in order, to MenuType and MenuName; a list shorter
            /// than two gives the empty stream. Each bound element is cast to Flowable, so a
            /// non-Flowable element raises InvalidCastException. Example: args (T N x K y) bind
            /// MenuType=T and MenuName=N, leaving (x K y) for the segment scan.
            /// </summary>
            public Flowable BindLeadingItems(Compound exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(
                        new Binding(MigrationSymbols.MenuType, (Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(
                        new Binding(MigrationSymbols.MenuName, (Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // exp is passed twice, as the scan position and as the fixed start of the Rest1
                // segment.
                return MatchSegmentRest(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Scans exp for the first element that MatchItems accepts, binding Rest1 to the
            /// segment from iseg up to that element. Continuing the example with K a matching
            /// keyword form: x fails, the end moves to (K y), then K matches. Its frames are
            /// returned interleaved with a promise that restarts the scan after K, where Rest1 then
            /// spans x and K and y is tried.
            /// </summary>
            public Flowable MatchSegmentRest(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
                // Kept without the Rest1 binding so that a resumed scan starts from it and adds
                // its own fresh Rest1.
                Frame cframe1 = cframe;
                Flowable value = null;
                
                // The segment starts empty, with start and end both at exp. It is already in
                // cframe, so setEnd below widens the bound value in place.
                SegmentAtom self = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest1, self));
                while (exp != Compound.nil)
                {
                    if ((value = MatchItems(exp, cframe, env, globals))!=KStream.theEmptyStream)
                    {
                        Flowable result = value;
                        {
	                        SequenceMatcher qq = this;
	                        int lbl = 1;
	                        object[] st = new object[5];
	                        st[0] = exp;
	                        st[1] = iseg;
	                        st[2] = cframe1;
	                        st[3] = env;
	                        st[4] = globals;
            
	                        // Only the first matching position is searched eagerly. Later
	                        // positions are reached through the promise with label 1, which call
	                        // maps back to MatchSegmentRest on exp.cdr.
	                        return result.interleave(new GenericPromise(qq, lbl, st));          
                        }
                    }
                
                    exp = exp.cdr;
                    self.setEnd(exp);
                }

                // Reached only when exp is nil, so MatchItems returns the empty stream.
                return MatchItems(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches one element as a keyword form, then, for each resulting frame, binds Rest2
            /// to the elements after it through label 0. Nil input gives the empty stream.
            /// </summary>
            public Flowable MatchItems(Compound exp, 
			        Frame cframe, Environment env,
			        Globals globals)
            {
                if (exp != Compound.nil)
                {
                    
                    Flowable funcflow = 
                                        MatchElement(exp.car, cframe, env, globals);
                    
                    SequenceMatcher idc = this;
                    int label = 0;
                    object[] state = {exp.cdr, env, globals};
                    return funcflow.flatmap(
                    new GenericInternalFunction(idc, label, state));
                }
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Continuation for label 0: cframe is the frame produced for the matched element.
            /// </summary>
            public Flowable BindSegmentFrom(Compound exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	return AddSegmentBinding(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds Rest2 to the segment from exp to the end of the list and returns the extended
            /// frame as the result. An empty exp gives an empty segment, not a failure.
            /// </summary>
            public Flowable AddSegmentBinding(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
                return cframe = cframe.addBinding(
                    new Binding(MigrationSymbols.Rest2, 
                    new SegmentAtom(exp, Compound.nil)));
            }

            
            /// <summary>
            /// Accepts only a form headed by VbPropKeyword and checks its arguments in
            /// MatchHeaderKeywords.
            /// </summary>
            public Flowable MatchElement(Sexp exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword);
                if (((Sexp) exp) != null)
                {
                    
                    return MatchHeaderKeywords(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The arguments must start with CaptionName then SeparatorText, compared with equalp;
            /// whatever follows, possibly nothing, is bound as Flags. Example: (CaptionName
            /// SeparatorText f1 f2) binds Flags to (f1 f2).
            /// </summary>
            public Flowable MatchHeaderKeywords(Compound exp,
                Frame cframe, Environment env,
                Globals globals)
            {
            	if (exp != Compound.nil && exp.car.equalp((Sexp)SExpressionAtoms.CaptionName)){
            		exp = exp.cdr;
            	}else{
            		return KStream.theEmptyStream;
            	}
            	if (exp != Compound.nil && exp.car.equalp((Sexp)SExpressionAtoms.SeparatorText)){
            		exp = exp.cdr;
            	}else{
            		return KStream.theEmptyStream;
            	}
            	return AddKeywordSegmentBinding(exp, exp, cframe, env, globals);
            }
            
            public Flowable AddKeywordSegmentBinding(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	return cframe = cframe.addBinding(
                    new Binding(MigrationSymbols.Flags, 
                    new SegmentAtom(exp, Compound.nil)));
            }
            
            /// <summary>
            /// Dispatch for the packaged continuations. Label 1 state holds the scan position,
            /// segment start, frame without Rest1, env and globals, and ignores arg. Label 0 state
            /// holds the items after the matched element, env and globals, and takes the frame from
            /// arg. Any other label returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable abc = null;
                switch (label)
                {
                    
                case 1:
                    abc = MatchSegmentRest(
                (Compound)((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                    break;
                    
                case 0:
                	abc = BindSegmentFrom(
                (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                    break;
                }
                return abc;
            }

            /// <summary>
            /// Entry point of the matcher; delegates to MatchExpression.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe,
                Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Works like SequenceMatcher, with three differences. The first argument must be a
        /// TypeAmpersand form holding exactly ButtonMenuName. Only one further argument is bound
        /// before the scan. Nested keyword forms need TextName instead of CaptionName.
        /// </summary>
        [Serializable()]
        public class TailSequenceMatcher : SchMatcherFunc
        {
            Environment env = null;
            
            public TailSequenceMatcher(Environment e)
            {
                this.env = e;
            }

            
            /// <summary>
            /// Null from the functor check means exp is not headed by RubyObjectAmpersand, giving
            /// the empty stream.
            /// </summary>
            public Flowable MatchRoot(Sexp exp, Frame cframe, 
                Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand);
                if (((Sexp) exp) != null)
                {
                    
                    return MatchItems(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Checks the first argument with MatchLeadingItem, which adds no bindings. For each
            /// frame it yields, label 2 then runs BindFirstItem on the remaining arguments.
            /// </summary>
            public Flowable MatchItems(Compound exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
                if (exp != Compound.nil)
                {
                    
                    Flowable funcflow = 
                                        MatchLeadingItem(exp.car, cframe, env, globals);
                    
                    TailSequenceMatcher idc = this;
                    int label = 2;
                    object[] state = {exp.cdr, env, globals};
                    return funcflow.flatmap(
                    new GenericInternalFunction(idc, label, state));
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Binds the next argument to ToolbarButtonMenuName, or yields the empty stream if none
            /// is left, then scans the rest as SequenceMatcher does. Example: args (M B x K) reach
            /// here as (B x K), bind B and scan (x K).
            /// </summary>
            public Flowable BindFirstItem(Compound exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(
                        new Binding(MigrationSymbols.ToolbarButtonMenuName, (Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return MatchSegmentRest(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Same scan as SequenceMatcher.MatchSegmentRest. Rest1 spans the skipped prefix, and
            /// the first accepted element's frames are returned eagerly. Label 1 resumes after that
            /// element, starting from the frame kept in cframe1.
            /// </summary>
            public Flowable MatchSegmentRest(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
                Frame cframe1 = cframe;
                Flowable value = null;
                
                SegmentAtom self = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest1, self));
                while (exp != Compound.nil)
                {
                    if ((value = MatchElement(exp, cframe, env, globals))!=KStream.theEmptyStream)
                    {
                        Flowable result = value;
                        {
	                        TailSequenceMatcher qq = this;
	                        int lbl = 1;
	                        object[] st = new object[5];
	                        st[0] = exp;
	                        st[1] = iseg;
	                        st[2] = cframe1;
	                        st[3] = env;
	                        st[4] = globals;
            
	                        return result.interleave(new GenericPromise(qq, lbl, st));          
                        }
                    }
                
                    exp = exp.cdr;
                    self.setEnd(exp);
                }

                // exp is nil here, so this always yields the empty stream.
                return MatchElement(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches one element with MatchItem, then binds Rest2 to the elements after it
            /// through label 0.
            /// </summary>
            public Flowable MatchElement(Compound exp, 
			        Frame cframe, Environment env,
			        Globals globals)
            {
                if (exp != Compound.nil)
                {
                    
                    Flowable funcflow = 
                                        MatchItem(exp.car, cframe, env, globals);
                    
                    TailSequenceMatcher idc = this;
                    int label = 0;
                    object[] state = {exp.cdr, env, globals};
                    return funcflow.flatmap(
                    new GenericInternalFunction(idc, label, state));
                }
                return KStream.theEmptyStream;
            }
            
            public Flowable BindSegmentFrom(Compound exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	return AddSegmentBinding(exp, exp, cframe, env, globals);
            }

            public Flowable AddSegmentBinding(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
                return cframe = cframe.addBinding(
                    new Binding(MigrationSymbols.Rest2, 
                    new SegmentAtom(exp, Compound.nil)));
            }
            
            public Flowable MatchItem(Sexp exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword);
                if (((Sexp) exp) != null)
                {
                    
                    return MatchKeywordPair(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The arguments must begin with TextName then SeparatorText; the remainder, which may
            /// be empty, is bound as Flags.
            /// </summary>
            public Flowable MatchKeywordPair(Compound exp,
                Frame cframe, Environment env,
                Globals globals)
            {
            	if (exp != Compound.nil && exp.car.equalp((Sexp)SExpressionAtoms.TextName)){
            		exp = exp.cdr;
            	}else{
            		return KStream.theEmptyStream;
            	}
            	if (exp != Compound.nil && exp.car.equalp((Sexp)SExpressionAtoms.SeparatorText)){
            		exp = exp.cdr;
            	}else{
            		return KStream.theEmptyStream;
            	}
            	return AddKeywordSegmentBinding(exp, exp, cframe, env, globals);
            }
            
            public Flowable AddKeywordSegmentBinding(Compound exp, Compound iseg, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	return cframe = cframe.addBinding(
                    new Binding(MigrationSymbols.Flags, 
                    new SegmentAtom(exp, Compound.nil)));
            }
            
            /// <summary>
            /// Accepts only a TypeAmpersand form and hands its arguments to MatchEndMarker.
            /// </summary>
            public Flowable MatchLeadingItem(Sexp exp, 
                Frame cframe, Environment env,
                Globals globals)
            {
            	exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand);
                if (((Sexp) exp) != null)
                {
                    
                    return MatchEndMarker(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            public Flowable MatchEndMarker(Compound exp,
                Frame cframe, Environment env,
                Globals globals)
            {
            	// Succeeds only when the argument list has exactly one element and that element
            	// equalp ButtonMenuName; the frame itself is then the result, with no new
            	// bindings. An empty list, or (ButtonMenuName extra), fails.
            	if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)SExpressionAtoms.ButtonMenuName))){
                    return cframe;
                }
                else
                {
                	return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Label 2 is the continuation after the leading TypeAmpersand check and takes its
            /// frame from arg; labels 1 and 0 work as in SequenceMatcher.call. Other labels yield
            /// null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable abc = null;
                switch (label)
                {
                    
                case 2:
                	abc = BindFirstItem(
                (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                    break;
                    
                case 1:
                    abc = MatchSegmentRest(
                (Compound)((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                    break;
                    
                case 0:
                	abc = BindSegmentFrom(
                (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                    break;
                }
                return abc;
            }

            /// <summary>
            /// Entry point of the matcher; delegates to MatchRoot.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe,
                Environment env, Globals globals)
            {
                return MatchRoot(exp, cframe, env, globals);
            }
        }
    }
}
