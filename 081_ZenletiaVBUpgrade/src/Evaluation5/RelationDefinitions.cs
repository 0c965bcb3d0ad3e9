/*
 * Implements a backtracking pattern matcher, registered in the environment under
 * LineObjectDeclaration, that recognizes an expression with the RubyObjectAmpersand functor and
 * yields a stream of binding frames. smatch starts from PairFrame.nil and walks down a chain of
 * Match methods. Each of them checks a functor or a fixed atom and returns either the incoming
 * frame or the empty stream. Alternatives are merged with interleave and sequential argument
 * matches are chained with flatmap. Each continuation is a GenericPromise or
 * GenericInternalFunction carrying a numeric label and a state array, which call sends back to the
 * right method.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
    /// <summary>
    /// Matching relation whose entry point is smatch; a successful match is represented by a Frame
    /// and a failure by KStream.theEmptyStream.
    /// </summary>
    [System.Serializable]
    public class RelationDefinitions: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        /// <summary>
        /// Top-level shape check: exp must carry the RubyObjectAmpersand functor, after which its
        /// argument list is matched; any other expression yields no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObject (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals) {
        // exp is reassigned to the checked result, and the cast on the next line relies on a
        // non-null result being a Compound whose cdr is the argument list.
        if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.RubyObjectAmpersand))!=null)
        {
            return MatchRubyObjectArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        }
        /// <summary>
        /// Matches the first argument as a declaration name and, for every frame that produces,
        /// binds the remaining arguments. For arguments (A p q), A is tried against the three name
        /// shapes, and each success leads to a frame with LineProps bound to a segment of (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObjectArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // An empty argument list fails because a declaration name is required.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 3 with state {rest, env, globals} sends each frame from the first match to
                // call, which passes it on to BindRemainingArguments as the current frame.
                return MatchDeclarationName(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 3: it binds the whole rest list without matching it further, so
        /// any number of trailing arguments, including none, is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            return BindLineProps(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Adds a LineProps binding whose value is a SegmentAtom built from exp and nil. With only
        /// one argument, exp is nil and LineProps holds an empty segment. The extended frame is the
        /// single result of this branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineProps (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // The assignment to cframe only changes the local parameter; the caller gets the new
            // frame through the return value.
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.LineProps,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Tries three alternative shapes for one name expression against the same starting frame:
        /// TypeAmpersand over LineName, TypeAmpersand over LineXName, and TypeDotKeyword. Results
        /// are merged with interleave, so an expression matching more than one shape produces one
        /// frame per match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // nframe holds the starting frame so the deferred alternatives begin from it, not from
            // any frame produced by the first alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value=null;
            value=MatchTypeLineName(exp,cframe,env,globals);
            // Label 2 in call builds the second alternative and itself interleaves the third
            // through label 1, so the result is the first alternative interleaved with (second
            // interleaved with third).
            return value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[]{exp,nframe,env,globals}));
        }
        /// <summary>
        /// Third name alternative, reached through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotKeywordAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            return MatchTypeDotKeyword(exp,cframe,env,globals);
        }
        /// <summary>
        /// Second name alternative, reached through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXNameAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            return MatchTypeLineXName(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires the TypeDotKeyword functor; its arguments must then be an Id over
        /// VbNamespaceName followed by exactly one Id over LineName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotKeyword (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeDotKeyword))!=null)
            {
                return MatchTypeDotKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to MatchIdVbNamespace, and each resulting frame goes through
        /// label 0 to MatchSingleIdLineName with the remaining arguments. With one argument the
        /// rest is nil and that step fails; with three, the rest has a non-nil cdr and also fails,
        /// so exactly two arguments are needed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotKeywordArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // An empty argument list fails at once.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchIdVbNamespace(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exp has exactly one element: for (x) it matches x as an Id over
        /// LineName, while nil or (x y) returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdLineName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchIdLineName(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// IdAmpersand functor with a single argument equal to LineName; shares its functor with
        /// MatchIdVbNamespace and differs only in the atom checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLineName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdAmpersand))!=null)
            {
                return MatchIdLineNameArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLineNameArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // equalp compares the sole argument with the fixed atom; a match adds no bindings and
            // passes the frame through unchanged.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(SExpressionAtoms.LineName)) {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor as MatchIdLineName, but the single argument must equal VbNamespaceName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdVbNamespace (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdAmpersand))!=null)
            {
                return MatchIdVbNamespaceArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdVbNamespaceArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(SExpressionAtoms.VbNamespaceName)) {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// TypeAmpersand functor with a single argument equal to LineXName; shares its functor with
        /// MatchTypeLineName and differs only in the atom checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeLineXName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null)
            {
                return MatchTypeLineXNameArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeLineXNameArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            // A missing argument, a second argument or a different atom all fail.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(SExpressionAtoms.LineXName)) {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeLineName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null)
            {
                return MatchTypeLineNameArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument, equal to LineName; anything extra or different fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeLineNameArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(SExpressionAtoms.LineName)) {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatches the continuations created in this class by their label. Labels 3 and 0 are
        /// flatmap steps, so arg is the frame produced by the previous match and is cast back to
        /// Frame. Labels 2 and 1 are promises whose frame comes from the state array. A label
        /// outside 0 to 3 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnval=null;
            switch((int)label)
            {
                case 3:
                // state[0] is the argument list after the declaration name; arg is the frame from
                // matching that name.
                returnval=BindRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 2:
                // Builds the second name alternative and interleaves it with a promise labelled 1
                // carrying the same four values, which yields the TypeDotKeyword alternative.
                returnval=MatchLineXNameAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                break;
                case 1:
                returnval=MatchDotKeywordAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 0:
                // state[0] is the argument list after the VbNamespace Id; arg is the frame that Id
                // match produced.
                returnval=MatchSingleIdLineName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return returnval;
        }
        /// <summary>
        /// Sets the inherited env, globals and type fields, then defines LineObjectDeclaration in
        /// the given environment as this instance, so a lookup of that symbol in env reaches this
        /// matcher. Because defineVariable is called on e, e must not be null.
        /// </summary>
        public RelationDefinitions (Zenletia.Kablok.Runtime.evaluator.environments.Environment @e,Zenletia.Kablok.Runtime.evaluator.Globals @g)
        {
            this.env=e;
            this.globals=g;
            this.type=MigrationSymbols.LineObjectDeclaration;
            this.env.defineVariable(MigrationSymbols.LineObjectDeclaration,this);
        }
        /// <summary>
        /// Entry point: matching begins from PairFrame.nil and adds only the LineProps binding
        /// along the way. For a RubyObjectAmpersand expression whose arguments are a TypeAmpersand
        /// form over LineName followed by one item p, the result is one frame with LineProps bound
        /// to a segment of (p).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment @env,Zenletia.Kablok.Runtime.evaluator.Globals @globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value=null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            value=MatchRubyObject(exp,cframe,env,globals);
            return value;
        }
    }
}
