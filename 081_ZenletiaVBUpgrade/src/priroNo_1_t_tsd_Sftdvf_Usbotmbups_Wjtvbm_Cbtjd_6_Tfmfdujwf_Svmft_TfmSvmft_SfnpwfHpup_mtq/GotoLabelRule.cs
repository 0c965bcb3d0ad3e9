/*
 * Matches a list whose head is the :vb+goto or :label keyword, given bare or as a typed
 * expression, followed by any number of further elements, and produces a stream holding the frame
 * the match started from. The constructor binds the rule in its environment under
 * vb-goto-block-finalizer. Matching runs from smatch through MatchExpression and MatchCompound to
 * MatchGotoOrLabel, which tries both keywords on the head. Each resulting frame then flows to
 * MatchSegment for the tail. Deferred steps come back through call by integer label. RuleSymbols
 * interns the symbols the rules compare against.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
    #region Property GotoLabelRule Declaration
    [System.SerializableAttribute()]
    public class GotoLabelRule : Property
    {
        /// <summary>
        /// Resumes a deferred match step: label picks the step and state holds the values captured
        /// in the same order they were passed to GenericInternalFunction or GenericPromise after
        /// this. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Continuation built in MatchCompound: state is the list tail, env and globals,
                // and arg is a frame produced by matching the head, so the tail is matched under
                // that frame.
                case 2:
                    result = MatchSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Continuation built in MatchSegmentElements when an element yields more than one
                // frame: resumes the loop at the remaining elements under each such frame.
                case 1:
                    result = MatchSegmentElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Promise built in MatchGotoOrLabel: arg is ignored, and the head is retried
                // against :label with the frame saved before the :vb+goto attempt.
                case 0:
                    result = MatchLabelFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Stores env and globals as the rule's own context, and binding itself under
        /// vb-goto-block-finalizer makes the rule reachable by that symbol in e.
        /// </summary>
        public GotoLabelRule(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = RuleSymbols.VbGotoBlockFinalizer;
            env.defineVariable(RuleSymbols.VbGotoBlockFinalizer, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
 Flowable returnValue = null;
            // Matching starts from the empty frame, so any frame produced by a successful match is
            // the empty frame unless a step adds bindings.
            Frame frame = PairFrame.nil;
            returnValue = MatchExpression(exp, frame, env, globals);
            return returnValue;
        }


     public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // A null result from wfeCheckExpression ends the match with no frames; otherwise
                // its result replaces exp and is treated as a Compound from here on.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
{
 return MatchCompound((Compound)exp, cframe, env, globals);
}
else
{
 return KStream.theEmptyStream;
}

            }


     public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // An empty list has no head to test, so it fails.
                if (!(exp==Compound.nil))
{
{
   Flowable sflowable = MatchGotoOrLabel(exp.car, cframe, env, globals);
   // Every frame from the head match is fed to the label 2 continuation, which matches exp.cdr;
   // for (:label a b) the :vb+goto test yields nothing, the :label test yields the frame, and the
   // tail (a b) is then walked.
   return sflowable.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
}

}
else
{
 return KStream.theEmptyStream;
}

            }


     public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The second copy of the segment is carried along unchanged so continuations
                // resumed through call keep the segment's start.
                return MatchSegmentElements(exp, exp, cframe, env, globals);
            }


     /// <summary>
     /// Walks the list one element at a time and keeps the frame from each element while that
     /// element yields exactly one frame. For (a b) both elements yield the current frame, the loop
     /// reaches the end, and MatchSegmentEnd is asked about an empty list.
     /// </summary>
     public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
 Flowable flowable = null;
                Frame currentFrame = cframe;
                
                
            while ((exp != Compound.nil)) {
                // exp advances only after its element has produced at least one frame.
                if (((flowable = MatchAnyElement(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    // A single frame is threaded directly into the next iteration without building
                    // a continuation.
                    if (flowable.isSingletonStream()) {
                        currentFrame = ((Frame)(flowable.getHead()));
                    }
                    else {
                        // With several frames the rest of the walk is handed to the label 1
                        // continuation, which restarts this method for each frame at the already
                        // advanced exp.
                        return flowable.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
                    }
                }
                else {
                    // An element that yields no frames leaves exp non-empty, so MatchSegmentEnd
                    // returns the empty stream and the whole segment fails.
                    return MatchSegmentEnd(exp, cframe, env, globals);
                }
            }
            // The loop exits only when exp is empty, so MatchSegmentEnd succeeds here and returns
            // cframe.
            return MatchSegmentEnd(exp, cframe, env, globals);

            }


     /// <summary>
     /// Accepts any element: the frame itself is returned as the stream of results, so this step
     /// never adds bindings.
     /// </summary>
     public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return cframe;
            }


     /// <summary>
     /// Succeeds with cframe only when the list has been fully consumed.
     /// </summary>
     public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp == Compound.nil))
{
 return cframe;
}
else
{
 return KStream.theEmptyStream;
}

            }


     /// <summary>
     /// Tries :vb+goto first and defers the :label test in a promise. interleave merges the two
     /// result streams, so a head that is neither keyword gives the empty stream.
     /// </summary>
     public Flowable MatchGotoOrLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                Frame initialFrame = cframe;

 Flowable f1 = null;
                f1 = MatchGotoFunctor(exp, cframe, env, globals);
                return f1.interleave(new GenericPromise(this, 0, exp, initialFrame, env, globals));

            }


     /// <summary>
     /// A head counts as :label when it equals the keyword itself or is a typed expression whose
     /// inner expression equals it; a match adds no bindings.
     /// </summary>
     public Flowable MatchLabelFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            { 
            if (((exp.equalp(RuleSymbols.LabelKeyword)) 
        || 
        (( exp.typedExpressionp() ) && 
        (exp.getExpression().equalp(RuleSymbols.LabelKeyword))))) {

   return cframe;
}
else
{
 return KStream.theEmptyStream;
}

            }


     /// <summary>
     /// Same test as MatchLabelFunctor, applied to :vb+goto.
     /// </summary>
     public Flowable MatchGotoFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            { 
            if (((exp.equalp(RuleSymbols.VbGotoKeyword)) 
        || 
        (( exp.typedExpressionp() ) && 
        (exp.getExpression().equalp(RuleSymbols.VbGotoKeyword))))) {

   return cframe;
}
else
{
 return KStream.theEmptyStream;
}

            }

}
#endregion Property GotoLabelRule Declaration
#region Class RuleSymbols Declaration
    [System.SerializableAttribute()]
    public partial class RuleSymbols : Object
    {
        /// <summary>
        /// Each field is interned once by SymbolTable.getSymbol when the class is first
        /// initialised, and rules compare expressions to these shared atoms with equalp.
        /// GotoLabelRule reads VbGotoBlockFinalizer, LabelKeyword and VbGotoKeyword.
        /// </summary>
        static public SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol(@"*selective-rules-manager*");
        static public SymbolAtom RegisterRule = SymbolTable.getSymbol(@"register-rule");
        static public SymbolAtom OrElseKeyword = SymbolTable.getSymbol(@":or-else");
        static public SymbolAtom LineIfOpt1 = SymbolTable.getSymbol(@"line-if-opt1");
        static public SymbolAtom LineIfOpt2 = SymbolTable.getSymbol(@"line-if-opt2");
        static public SymbolAtom EmptySegmentP = SymbolTable.getSymbol(@"empty-segment?");
        
            static public SymbolAtom Label = SymbolTable.getSymbol(@"label");
        static public SymbolAtom Bag = SymbolTable.getSymbol(@"bag");

        static public SymbolAtom EqualP = SymbolTable.getSymbol(@"equal?");
        static public SymbolAtom ALabel = SymbolTable.getSymbol(@"a-label");
    

        static public SymbolAtom NopKeyword = SymbolTable.getSymbol(@":nop");

        static public SymbolAtom S4 = SymbolTable.getSymbol(@"s4");
        static public SymbolAtom S5 = SymbolTable.getSymbol(@"s5");
        static public SymbolAtom IsThereElseP = SymbolTable.getSymbol(@"is-there-else?");
    
        static public SymbolAtom Sch = SymbolTable.getSymbol(@"sch");

        /// <summary>
        /// Symbol under which the GotoLabelRule constructor binds the rule in its environment; the
        /// constructor also sets it as the rule's type.
        /// </summary>
        static public SymbolAtom VbGotoBlockFinalizer = SymbolTable.getSymbol(@"vb-goto-block-finalizer");

        static public SymbolAtom S3 = SymbolTable.getSymbol(@"s3");

        static public SymbolAtom DoWhileKeyword = SymbolTable.getSymbol(@":do-while");
        static public SymbolAtom DoKeyword = SymbolTable.getSymbol(@":do");

        static public SymbolAtom OuterStatements = SymbolTable.getSymbol(@"outer-statements");
        static public SymbolAtom OuterDeclarations = SymbolTable.getSymbol(@"outer-declarations");

        static public SymbolAtom GotoToDoWhileTrue = SymbolTable.getSymbol(@"goto-to-do-while-true");

        static public SymbolAtom PostStats = SymbolTable.getSymbol(@"post-stats");
        static public SymbolAtom Statements = SymbolTable.getSymbol(@"statements");

        static public SymbolAtom VbSubDeclKeyword = SymbolTable.getSymbol(@":vb-sub-decl");
        static public SymbolAtom PreStats = SymbolTable.getSymbol(@"pre-stats");

        static public SymbolAtom Shc2 = SymbolTable.getSymbol(@"shc2");

        static public SymbolAtom VbLabelReferenceStatement = SymbolTable.getSymbol(@"vb-label-reference-statement");
        static public SymbolAtom TheLabel = SymbolTable.getSymbol(@"the-label");
    
        static public SymbolAtom Shc1 = SymbolTable.getSymbol(@"shc1");
    
        static public SymbolAtom Caret = SymbolTable.getSymbol(@"^");
        static public SymbolAtom RemoveGotoInIf = SymbolTable.getSymbol(@"remove-goto-in-if");
        static public SymbolAtom Block = SymbolTable.getSymbol(@"block");
        static public SymbolAtom OtherThing = SymbolTable.getSymbol(@"other-thing");
        static public SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol(@"report-error-to-console");


        static public SymbolAtom RemoveUnusedLabels = SymbolTable.getSymbol(@"remove-unused-labels");

        static public SymbolAtom Initialization = SymbolTable.getSymbol(@"initialization");
        static public SymbolAtom IdKeyword = SymbolTable.getSymbol(@":id");
        static public SymbolAtom AssignKeyword = SymbolTable.getSymbol(@":=");
        static public SymbolAtom Decls2 = SymbolTable.getSymbol(@"decls2");
        static public SymbolAtom TypeName = SymbolTable.getSymbol(@"type");
        static public SymbolAtom VarName = SymbolTable.getSymbol(@"var-name");
        static public SymbolAtom DefKeyword = SymbolTable.getSymbol(@":def");
        static public SymbolAtom Decls1 = SymbolTable.getSymbol(@"decls1");
        static public SymbolAtom Modifiers = SymbolTable.getSymbol(@"modifiers");
        static public SymbolAtom DefListKeyword = SymbolTable.getSymbol(@":def-list");

        static public SymbolAtom UpgradeTodoKeyword = SymbolTable.getSymbol(@":upgrade-todo");

        static public SymbolAtom Params = SymbolTable.getSymbol(@"params");
        static public SymbolAtom TheEwi = SymbolTable.getSymbol(@"the-ewi");

        static public SymbolAtom AStatement = SymbolTable.getSymbol(@"a-statement");
        static public SymbolAtom Stats = SymbolTable.getSymbol(@"stats");
        static public SymbolAtom Decls = SymbolTable.getSymbol(@"decls");
        static public SymbolAtom EPair = SymbolTable.getSymbol(@"epair");
        static public SymbolAtom DivideDeclarationsAndStatements = SymbolTable.getSymbol(@"divide-declarations-and-statements");

        static public SymbolAtom Stat2 = SymbolTable.getSymbol(@"stat2");
        static public SymbolAtom VbCommentStatement = SymbolTable.getSymbol(@"vb-comment-statement");

        static public SymbolAtom S2 = SymbolTable.getSymbol(@"s2");
        static public SymbolAtom Stat = SymbolTable.getSymbol(@"stat");
        static public SymbolAtom S1 = SymbolTable.getSymbol(@"s1");

        static public SymbolAtom RCommentStatement = SymbolTable.getSymbol(@"r-comment-statement");
        static public SymbolAtom CommentStatements = SymbolTable.getSymbol(@"comment-statements");
        static public SymbolAtom TrueStat = SymbolTable.getSymbol(@"true-stat");
        static public SymbolAtom RestStats = SymbolTable.getSymbol(@"rest-stats");
        static public SymbolAtom Stat1 = SymbolTable.getSymbol(@"stat1");
        static public SymbolAtom SeqKeyword = SymbolTable.getSymbol(@":seq");
        static public SymbolAtom Condition = SymbolTable.getSymbol(@"condition");
        static public SymbolAtom OrKeyword = SymbolTable.getSymbol(@":or");
        static public SymbolAtom LineIfKeyword = SymbolTable.getSymbol(@":line-if");
        static public SymbolAtom Condition2 = SymbolTable.getSymbol(@"condition2");
        static public SymbolAtom Condition1 = SymbolTable.getSymbol(@"condition1");
        static public SymbolAtom AndKeyword = SymbolTable.getSymbol(@":and");
        static public SymbolAtom ParenKeyword = SymbolTable.getSymbol(@":paren");
        static public SymbolAtom NotKeyword = SymbolTable.getSymbol(@":not");
        static public SymbolAtom LineIfOpt = SymbolTable.getSymbol(@"line-if-opt");
        static public SymbolAtom IfKeyword = SymbolTable.getSymbol(@":if");
        static public SymbolAtom SimplifyModifiedIf = SymbolTable.getSymbol(@"simplify-modified-if");
        static public SymbolAtom ResumeKeyword = SymbolTable.getSymbol(@":resume");
        static public SymbolAtom VbOnErrorGotoKeyword = SymbolTable.getSymbol(@":vb+on-error-goto");
        static public SymbolAtom VbGosubKeyword = SymbolTable.getSymbol(@":vb+gosub");


        /// <summary>
        /// Head keyword accepted by MatchLabelFunctor.
        /// </summary>
        static public SymbolAtom LabelKeyword = SymbolTable.getSymbol(@":label");
        /// <summary>
        /// Head keyword accepted by MatchGotoFunctor.
        /// </summary>
        static public SymbolAtom VbGotoKeyword = SymbolTable.getSymbol(@":vb+goto");
        static public SymbolAtom Segment = SymbolTable.getSymbol(@"segment");
        static public SymbolAtom CallxOperator = SymbolTable.getSymbol(@"callxoperator");
        static public SymbolAtom OriginalStructure = SymbolTable.getSymbol(@"original-structure");
        static public SymbolAtom Functor = SymbolTable.getSymbol(@"functor");
        static public SymbolAtom Rest = SymbolTable.getSymbol(@"rest");
    

        static public SymbolAtom MapSegment = SymbolTable.getSymbol(@"map-segment");
        static public SymbolAtom NewRest = SymbolTable.getSymbol(@"new-rest");

    

        static public SymbolAtom X = SymbolTable.getSymbol(@"x");
        static public SymbolAtom Eval = SymbolTable.getSymbol(@"eval");
        static public SymbolAtom Result = SymbolTable.getSymbol(@"result");

        static public SymbolAtom EvalDepthFirst = SymbolTable.getSymbol(@"eval-depth-first");

        static public SymbolAtom DeffIdentation = SymbolTable.getSymbol(@"*deff-identation*");
    

        public RuleSymbols()
            {
                
    
            }
    }
#endregion Class RuleSymbols Declaration
}
