/*
 * Rewrites matched source-language expression forms into output statement forms, using a family of
 * closures chosen by an integer id. Most output is built by applying operator functions looked up
 * in the environment. Ids 0, 2 and 4 are entry closures: 0 and 2 take no arguments, 4 takes four,
 * and each returns a new closure of the next id that carries its environment. Ids 1, 3 and 5
 * rewrite a single expression argument, and ids 6 and 7 are argument-less closures that build a
 * deferred rewrite. Each rewrite matches its input with a chain of Match and Bind helpers that
 * return a frame of bindings or KStream.theEmptyStream; patterns with several children go on
 * through flatmap into call, which picks up the chain by label. A matching frame is adjoined to
 * the environment and the output form is assembled from the bound variables, while an input that
 * does not match throws OutOfTheLanguageException or, for id 1, gives Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid in apply. Its own state is that id; the
    /// environment is passed to the base class, and apply and getcopy read or rebuild it from
    /// there.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : ClosureAtom
    {
        
        /// <summary>
        /// Binds the argument list of closure 4 to PropertyName, ResxName, IsButton and
        /// ExpNotUpgraded, by position, in a fresh frame. Any length other than exactly four gives
        /// the empty stream, which apply treats as a failed call. Example: args (p r TRUE FALSE)
        /// give PropertyName = p, ResxName = r, IsButton = TRUE and ExpNotUpgraded = FALSE.
        /// </summary>
        public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 4)
            {
                // Each step binds the current car and then moves exp one cell on, so the order of
                // these four steps decides which argument position feeds which variable.
                cframe = cframe.addBinding(new Binding(LispSymbols.PropertyName, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.ResxName, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.IsButton, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.ExpNotUpgraded, exp.car));
                exp = (Compound )(exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns a closure with id 5 over env, which at this point already holds the four
        /// bindings from BindFourArguments. That closure later reads PropertyName, ResxName,
        /// IsButton and ExpNotUpgraded from the environment when it rewrites an expression.
        /// </summary>
        public Flowable CreateFourthClosure(Environment env, Globals globals)
        {
            return new QueryClosure(5, env, globals);
        }
        
        /// <summary>
        /// Accepts exactly one argument. The condition rejects the empty list and any list with a
        /// second cell, so (e) binds Expression to e, while () and (a b) give the empty stream and
        /// apply falls back.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 5, entered from apply once Expression is bound; it just forwards to
        /// EvaluateBody, which does the matching.
        /// </summary>
        public Flowable EvaluateWithBindings(Environment env, Globals globals)
        {
            return EvaluateBody(env, globals);
        }
        
        /// <summary>
        /// Rewrites the bound Expression by trying two shapes in order. The first is a DotAtom form
        /// with exactly two children, bound to X and Id. The second is an AssignAtom form whose
        /// first child is such a DotAtom form and whose only other child is bound to Y. Any other
        /// shape throws OutOfTheLanguageException with MatchCaseText.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable obj = null;
            Frame cframe = PairFrame.nil;
            // The match starts from an empty frame; on success only the first frame of the result
            // is adjoined, so X and Id become visible next to PropertyName and the other closure
            // bindings.
            if ((obj = MatchRelationFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                // If ExpNotUpgraded is FALSE, the result is DotKeyword applied to ResArrow(X) and
                // IdKeyword(PropertyName), so the output member name comes from PropertyName and
                // not from Id. Otherwise LogWasNotUpgraded gets three values: PropertyName, the
                // DotAtom form rebuilt from X and Id, and a closure with id 6 over this
                // environment. When called with no arguments, that closure builds the same
                // DotKeyword form.
                return env.lookupVariable(LispSymbols.ExpNotUpgraded).getHead() == Globals.FALSE ? env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(env.lookupVariable(LispSymbols.DotAtom).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil)), null, globals).crossCons(new QueryClosure(6, env, globals).crossCons(Compound.nil))), null, globals);
            }
            else if ((obj = MatchConjunctionPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // For the assignment shape the frame holds X and Id from the target member access
                // and Y from the assigned value.
                env = env.adjoin((Frame) (obj.getHead()));
                Flowable result_291;
                // Three outcomes, checked in this order. If IsDesignMode is set,
                // EvaluateAlternative runs and ExpNotUpgraded is never read. Otherwise, if
                // ExpNotUpgraded is set, LogWasNotUpgraded gets PropertyName, the rebuilt
                // AssignAtom form and a closure with id 7. Otherwise an AssignKeyword form is
                // built: its target is the PropertyName member of ResArrow(X), and its value is
                // ForceType of TypeAtom(PictureName) applied to GetDefaultPropsToScalar(Y).
                if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE) result_291 = EvaluateAlternative(env, globals);
                else if (env.lookupVariable(LispSymbols.ExpNotUpgraded).getHead() != Globals.FALSE) result_291 = env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(env.lookupVariable(LispSymbols.AssignAtom).apply(env.lookupVariable(LispSymbols.DotAtom).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(new QueryClosure(7, env, globals).crossCons(Compound.nil))), null, globals);
                else result_291 = env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAtom).apply(ConversionConstants.CachedCompound21 != null ? ConversionConstants.CachedCompound21 : (ConversionConstants.CachedCompound21 = new Compound(ConversionConstants.PictureName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                return result_291;
            }
            else
            {
                // Reached only when neither the member-access shape nor the assignment shape
                // matched; this path returns no value.
                throw new OutOfTheLanguageException(ConversionConstants.MatchCaseText);
            }
        }
        
        /// <summary>
        /// Design-mode rewrite of an assignment. It returns an AssignKeyword form whose target is
        /// the PropertyName member of ResArrow(X). Its value is a FuncallKeyword of CTypeName with
        /// two arguments: a call of GetObjectName on ResourcesName with a built string key, and
        /// ImageName. When IsButton is set, a second assignment form is handed to another function
        /// first, as described below.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals)
        {
            Flowable result_282 = null;
            // The IsButton branch builds an assignment of ImageAboveTextName to the
            // TextImageRelationName member of ResArrow(X). It passes that form, as a one-element
            // list, to the function that MUtils.the_sexecuting returns for AddPostStats and
            // StatementsControl.
            if (env.lookupVariable(LispSymbols.IsButton).getHead() != Globals.FALSE)
            {
                Flowable result_283 = MUtils.the_sexecuting(LispSymbols.AddPostStats, env.lookupVariable(LispSymbols.StatementsControl));
                Flowable result_284 = env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable result_285 = env.lookupVariable(LispSymbols.DotKeyword);
                Flowable result_286 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals);
                Flowable result_287 = env.lookupVariable(LispSymbols.IdKeyword);
                // Each ConversionConstants.CachedCompoundNN is built on first use and reused after
                // that, so each one-element list holding a constant name is made once and shared
                // by later rewrites.
                Compound result_288 = ConversionConstants.CachedCompound20 != null ? ConversionConstants.CachedCompound20 : (ConversionConstants.CachedCompound20 = new Compound(ConversionConstants.TextImageRelationName, Compound.nil));
                Flowable result_289 = result_285.apply(result_286.crossCons(result_287.apply(result_288, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable result_290 = env.lookupVariable(LispSymbols.IdKeyword);
                Compound result_291 = ConversionConstants.CachedCompound19 != null ? ConversionConstants.CachedCompound19 : (ConversionConstants.CachedCompound19 = new Compound(ConversionConstants.ImageAboveTextName, Compound.nil));
                result_282 = result_283.apply(result_284.apply(result_289.crossCons(result_290.apply(result_291, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else result_282 = Globals.TRUE;
            // Called on either branch, with the AddPostStats result or with Globals.TRUE, before
            // any part of the returned form is assembled; the value itself is not used afterwards.
            result_282.forceAllSolutions();
            Flowable result_292 = env.lookupVariable(LispSymbols.AssignKeyword);
            Flowable result_293 = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable result_294 = env.lookupVariable(LispSymbols.FuncallKeyword);
            Compound result_295 = ConversionConstants.CachedCompound18 != null ? ConversionConstants.CachedCompound18 : (ConversionConstants.CachedCompound18 = new Compound(ConversionConstants.CTypeName, Compound.nil));
            Flowable result_296 = env.lookupVariable(LispSymbols.IdKeyword).apply(result_295, null, globals);
            Flowable result_297 = env.lookupVariable(LispSymbols.FuncallKeyword);
            Flowable result_298 = env.lookupVariable(LispSymbols.DotKeyword);
            Compound result_299 = ConversionConstants.CachedCompound17 != null ? ConversionConstants.CachedCompound17 : (ConversionConstants.CachedCompound17 = new Compound(ConversionConstants.ResourcesName, Compound.nil));
            Flowable result_300 = env.lookupVariable(LispSymbols.IdKeyword).apply(result_299, null, globals);
            Compound result_301 = ConversionConstants.CachedCompound16 != null ? ConversionConstants.CachedCompound16 : (ConversionConstants.CachedCompound16 = new Compound(ConversionConstants.GetObjectName, Compound.nil));
            // The resource key is StringAppend of three parts: the name ResolveOutcome picks from
            // X, then DotText, then ResxName. Example: X = (IdAtom btn) and ResxName bound to r
            // give the parts btn, DotText and r, in that order.
            Flowable result_302 = result_297.apply(result_298.apply(result_300.crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(result_301, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.StringAppend).apply(ResolveOutcome(env, globals).crossCons(((Sexp)ConversionConstants.DotText).crossCons(env.lookupVariable(LispSymbols.ResxName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
            Compound result_303 = ConversionConstants.CachedCompound15 != null ? ConversionConstants.CachedCompound15 : (ConversionConstants.CachedCompound15 = new Compound(ConversionConstants.ImageName, Compound.nil));
            // Assembles the final form: AssignKeyword of result_293 (the PropertyName member of
            // ResArrow(X)) and FuncallKeyword(IdKeyword(CTypeName), the GetObjectName call,
            // IdKeyword(ImageName)).
            return result_292.apply(result_293.crossCons(result_294.apply(result_296.crossCons(result_302.crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(result_303, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Picks the name used as the resource-key prefix from the shape of X, trying four patterns
        /// in order. An IdAtom form with one child gives that child. A DotAtom form whose first
        /// child is a childless MeAtom form and whose only other child is an IdAtom form with one
        /// child gives that inner child. A DotAtom form whose first child is an IdAtom form with
        /// one child gives that child, whatever follows. A childless MeAtom form gives
        /// CurrentModuleName. Anything else throws.
        /// </summary>
        public Flowable ResolveOutcome(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbols.X).getHead();
            Flowable obj = null;
            Frame cframe = PairFrame.nil;
            if ((obj = MatchFunctorSix(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                // Each branch returns the looked-up variable as a Flowable; EvaluateAlternative
                // conses it in as the first of the three StringAppend arguments.
                return env.lookupVariable(LispSymbols.Name);
            }
            else if ((obj = MatchFunctorThree(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                return env.lookupVariable(LispSymbols.Name);
            }
            else if ((obj = MatchFunctorTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                return env.lookupVariable(LispSymbols.Name);
            }
            else if ((obj = MatchTailClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                // A MeAtom form has no children to bind, so the name comes from CurrentModuleName
                // in the surrounding environment.
                return env.lookupVariable(LispSymbols.CurrentModuleName);
            }
            throw new OutOfTheLanguageException(ConversionConstants.MatchCaseText);
        }
        
        /// <summary>
        /// Matches a MeAtom form with no further children and returns cframe unchanged. A null from
        /// wfeFunctorCheckExpression is treated as a functor mismatch and gives the empty stream.
        /// </summary>
        public Flowable MatchTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.MeAtom);
            if (exp != null)
            {
                return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only on the empty list and adds no bindings, so any child after the MeAtom
        /// functor makes the match fail.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a DotAtom form whose first child must be an IdAtom form with one child; the
        /// children after it are taken by continuation label 8.
        /// </summary>
        public Flowable MatchFunctorTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return MatchChildrenChain(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child with MatchFunctorOne, then flatmaps each frame that comes out
        /// through call with label 8 and the remaining children. A DotAtom form with no children
        /// fails here.
        /// </summary>
        public Flowable MatchChildrenChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorOne(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 8; it binds all remaining children through AddSegmentBinding and
        /// never fails, so any tail is accepted, including an empty one.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Exp to a SegmentAtom built from the remaining list and Compound.nil, and returns
        /// the extended frame as the match result.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Exp, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches an IdAtom form and hands its children to BindTailElement, which requires exactly
        /// one.
        /// </summary>
        public Flowable MatchFunctorOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.IdAtom);
            if (exp != null)
            {
                return BindTailElement(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one child is required; it is bound to Name. Example: (n) binds Name = n, while
        /// () and (n m) fail.
        /// </summary>
        public Flowable BindTailElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotAtom form whose first child must be a childless MeAtom form, as in a member
        /// access on the current object.
        /// </summary>
        public Flowable MatchFunctorThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return MatchChildrenChainTwo(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child with MatchFunctorFive, then flatmaps the resulting frames
        /// through call with label 7, which checks the remaining children.
        /// </summary>
        public Flowable MatchChildrenChainTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorFive(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 7. Exactly one child may follow the MeAtom form, and it must be
        /// an IdAtom form with one child; it is matched against the frame passed in from the MeAtom
        /// step.
        /// </summary>
        public Flowable BindHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchFunctorFour(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdAtom form and hands its children to BindSingleTail.
        /// </summary>
        public Flowable MatchFunctorFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.IdAtom);
            if (exp != null)
            {
                return BindSingleTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one child is required, bound to Name; an empty list or a second child gives the
        /// empty stream.
        /// </summary>
        public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a MeAtom form that has no children; it adds no bindings of its own.
        /// </summary>
        public Flowable MatchFunctorFive(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.MeAtom);
            if (exp != null)
            {
                return ReturnEmptyFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only on the empty list, passing cframe on unchanged.
        /// </summary>
        public Flowable ReturnEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an IdAtom form, the first pattern ResolveOutcome tries.
        /// </summary>
        public Flowable MatchFunctorSix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.IdAtom);
            if (exp != null)
            {
                return BindSingleHead(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one child is required, bound to Name; otherwise the empty stream is returned and
        /// ResolveOutcome tries its next pattern.
        /// </summary>
        public Flowable BindSingleHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 7, run when that closure is applied to no arguments. It builds
        /// AssignKeyword with the PropertyName member of ResArrow(X) as target, and ForceType of
        /// TypeAtom(PictureName) and Y as value. Y is passed directly here, while the direct branch
        /// in EvaluateBody first passes it through GetDefaultPropsToScalar.
        /// </summary>
        public Flowable EvaluateConjunction(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAtom).apply(ConversionConstants.CachedCompound21 != null ? ConversionConstants.CachedCompound21 : (ConversionConstants.CachedCompound21 = new Compound(ConversionConstants.PictureName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches an AssignAtom form; its children are checked by ChainConjunctionTerms.
        /// </summary>
        public Flowable MatchConjunctionPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignAtom);
            if (exp != null)
            {
                return ChainConjunctionTerms(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child as a member access with MatchGoalFunctor, then flatmaps through
        /// call with label 6 to bind the value. An AssignAtom form with no children fails.
        /// </summary>
        public Flowable ChainConjunctionTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 6. Exactly one child may follow the target, and it is bound to Y;
        /// an assignment with no value or with extra children fails.
        /// </summary>
        public Flowable BindGoalTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotAtom form for an assignment target and binds its two children.
        /// </summary>
        public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return BindHeadAndBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two children, bound to X and Id in that order. Example: (a b) binds X =
        /// a and Id = b; (a) or (a b c) give the empty stream.
        /// </summary>
        public Flowable BindHeadAndBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.Id, exp.car));
                exp = (Compound )(exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 6, run when that closure is applied to no arguments. It returns
        /// DotKeyword(ResArrow(X), IdKeyword(PropertyName)) from the environment captured in
        /// EvaluateBody.
        /// </summary>
        public Flowable BuildRelationCall(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PropertyName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches a DotAtom form, the first shape EvaluateBody tries.
        /// </summary>
        public Flowable MatchRelationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return BindHeadAndBodyPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two children, bound to X and Id; any other count lets EvaluateBody go
        /// on to the assignment shape.
        /// </summary>
        public Flowable BindHeadAndBodyPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.Id, exp.car));
                exp = (Compound )(exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 2 returns a closure with id 3 over env; apply has adjoined only an empty frame,
        /// so no new bindings are added.
        /// </summary>
        public Flowable CreateThirdClosure(Environment env, Globals globals)
        {
            return new QueryClosure(3, env, globals);
        }
        
        /// <summary>
        /// Argument binder of closure 3: exactly one argument, bound to Exp; otherwise the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Exp, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 3; it forwards to EvaluateNegation.
        /// </summary>
        public Flowable EvaluateQueryBody(Environment env, Globals globals)
        {
            return EvaluateNegation(env, globals);
        }
        
        /// <summary>
        /// Rewrites the bound Exp when it is a CallAtom form whose first child is a DotAtom form
        /// with exactly two children, bound to X and Y, and whose second child is a ParamListAtom
        /// form. Any further children are accepted as Rest. One parameter, bound to Param, goes to
        /// EvaluateAssertion; no parameters goes to LogWasNotUpgradedFunc. Any other shape throws,
        /// including two or more parameters.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbols.Exp).getHead();
            Flowable obj = null;
            Frame cframe = PairFrame.nil;
            if ((obj = MatchAssertionFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                return EvaluateAssertion(env, globals);
            }
            else if ((obj = MatchNegationFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                // LogWasNotUpgradedFunc is applied to the one-element list of PropertyChangedName,
                // and the value it returns is then applied to the whole Exp.
                Flowable result_270 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
                Compound result_271 = ConversionConstants.CachedCompound22 != null ? ConversionConstants.CachedCompound22 : (ConversionConstants.CachedCompound22 = new Compound(ConversionConstants.PropertyChangedName, Compound.nil));
                return result_270.apply(result_271, null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons(Compound.nil), null, globals);
            }
            throw new OutOfTheLanguageException(ConversionConstants.MatchCaseText);
        }
        
        /// <summary>
        /// Matches a CallAtom form; its children are checked by ChainGoalAlternatives.
        /// </summary>
        public Flowable MatchNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.CallAtom);
            if (exp != null)
            {
                return ChainGoalAlternatives(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child as a DotAtom form with two children, then flatmaps through call
        /// with label 5 to check the parameter list.
        /// </summary>
        public Flowable ChainGoalAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchGoalChainHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 5. The next child must be a ParamListAtom form with no children;
        /// label 4 then binds whatever follows. An empty remainder fails.
        /// </summary>
        public Flowable ChainSecondGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorSeven(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 4; it binds the remaining children as Rest and always succeeds.
        /// </summary>
        public Flowable BuildSegmentFrameTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBindingTwo(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom built from the remaining list and Compound.nil.
        /// </summary>
        public Flowable AddSegmentBindingTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches a ParamListAtom form; BindTailElementTwo then requires it to have no children.
        /// </summary>
        public Flowable MatchFunctorSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.ParamListAtom);
            if (exp != null)
            {
                return BindTailElementTwo(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only on the empty list, so this path matches calls with an empty parameter
        /// list.
        /// </summary>
        public Flowable BindTailElementTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a DotAtom form as the called member of the CallAtom form.
        /// </summary>
        public Flowable MatchGoalChainHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return BindPairTwo(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two children, bound to X and Y. Example: (a b) binds X = a and Y = b;
        /// (a) fails.
        /// </summary>
        public Flowable BindPairTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
                exp = (Compound )(exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the raise of a change event for Param. First it defines EventName in the
        /// environment as ReplaceNotSupportedChars applied to two values: StringAppend of the
        /// formatted Param and ChangeText, and UnderscoreChar. The formatter is the function
        /// MUtils.the_sexecuting returns for GetExpr and FormatExpression. forceAllSolutions is
        /// called on the definition before EventName is looked up below.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(LispSymbols.EventName, env.lookupVariable(LispSymbols.ReplaceNotSupportedChars).apply(env.lookupVariable(LispSymbols.StringAppend).apply(MUtils.the_sexecuting(LispSymbols.GetExpr, env.lookupVariable(LispSymbols.FormatExpression)).apply(env.lookupVariable(LispSymbols.Param).crossCons(Compound.nil), null, globals).crossCons(ConversionConstants.ChangeText.crossCons(Compound.nil)), null, globals).crossCons(ConversionConstants.UnderscoreChar.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Puthash is applied to EventName, PropertychangedCalls and TRUE, and its result is
            // forced at once. This must come after the definition above, because it reads
            // EventName.
            env.lookupVariable(LispSymbols.Puthash).apply(env.lookupVariable(LispSymbols.EventName).crossCons(env.lookupVariable(LispSymbols.PropertychangedCalls).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable result_272 = env.lookupVariable(LispSymbols.SeqKeyword);
            // EvaluateExistence reports whether Param is itself a CallAtom form. If so,
            // Compound.nil is used and nothing goes before the raise; otherwise ResArrow(Param)
            // comes first.
            Flowable result_273 = EvaluateExistence(env, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Param).crossCons(Compound.nil), null, globals);
            Flowable result_274;
            // With GenerateCsharp set, the raise is wrapped in IfKeyword, using DiamondKeyword of
            // the event identifier and NothingKeyword() as the condition. The raise then passes
            // ThisKeyword() and EventArgsEmptyName through ParamKeyword. Otherwise
            // RaiseEventKeyword gets the event identifier and an empty ParamKeyword.
            if (env.lookupVariable(LispSymbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                Flowable result_275 = env.lookupVariable(LispSymbols.IfKeyword);
                Flowable result_276 = env.lookupVariable(LispSymbols.DiamondKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.EventName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable result_277 = env.lookupVariable(LispSymbols.RaiseEventKeyword);
                Flowable result_278 = env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.EventName).crossCons(Compound.nil), null, globals);
                Flowable result_279 = env.lookupVariable(LispSymbols.ParamKeyword);
                Flowable result_280 = env.lookupVariable(LispSymbols.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable result_281 = env.lookupVariable(LispSymbols.IdKeyword);
                Compound result_282 = ConversionConstants.CachedCompound23 != null ? ConversionConstants.CachedCompound23 : (ConversionConstants.CachedCompound23 = new Compound(ConversionConstants.EventArgsEmptyName, Compound.nil));
                result_274 = result_275.apply(result_276.crossCons(result_277.apply(result_278.crossCons(result_279.apply(result_280.crossCons(result_281.apply(result_282, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else result_274 = env.lookupVariable(LispSymbols.RaiseEventKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.EventName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            // crossAppend splices result_273 in front of the one-element list holding result_274,
            // so when result_273 is Compound.nil, SeqKeyword receives just the raise form.
            return result_272.apply(result_273.crossAppend(result_274.crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Returns Globals.TRUE when Param is a CallAtom form with any children, and Globals.FALSE
        /// otherwise; no bindings are kept in the environment.
        /// </summary>
        public Flowable EvaluateExistence(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbols.Param).getHead();
            Flowable obj = null;
            Frame cframe = PairFrame.nil;
            if ((obj = MatchExistenceGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Matches a CallAtom form; any list of children is then accepted.
        /// </summary>
        public Flowable MatchExistenceGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.CallAtom);
            if (exp != null)
            {
                return MatchExistenceChildren(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Hands the whole child list to BuildExistenceFrame; this step never fails.
        /// </summary>
        public Flowable MatchExistenceChildren(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BuildExistenceFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom over all children, so only the CallAtom functor check can
        /// reject Param.
        /// </summary>
        public Flowable BuildExistenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches a CallAtom form, the first shape EvaluateNegation tries.
        /// </summary>
        public Flowable MatchAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.CallAtom);
            if (exp != null)
            {
                return ChainAssertionTerms(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child as a DotAtom form with two children, then flatmaps through call
        /// with label 3 to check the parameter list.
        /// </summary>
        public Flowable ChainAssertionTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchAssertionTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 3. The next child must be a ParamListAtom form with exactly one
        /// child; label 2 then binds whatever follows as Rest.
        /// </summary>
        public Flowable ChainAssertionPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchAssertionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 2; it binds the remaining children as Rest and always succeeds.
        /// </summary>
        public Flowable BuildAssertionFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BuildAssertionSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom built from the remaining list and Compound.nil.
        /// </summary>
        public Flowable BuildAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches a ParamListAtom form; BindAssertionTerm then requires exactly one parameter.
        /// </summary>
        public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.ParamListAtom);
            if (exp != null)
            {
                return BindAssertionTerm(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one child is required, bound to Param. Example: (v) binds Param = v; () or (v w)
        /// fail, which sends EvaluateNegation to its next shape.
        /// </summary>
        public Flowable BindAssertionTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Param, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotAtom form as the called member in the assertion shape.
        /// </summary>
        public Flowable MatchAssertionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return BindAssertionPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two children, bound to X and Y in order.
        /// </summary>
        public Flowable BindAssertionPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
                exp = (Compound )(exp.cdr);
                cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
                exp = (Compound )(exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 0 returns a closure with id 1 over env, with no new bindings.
        /// </summary>
        public Flowable CreateFirstClosure(Environment env, Globals globals)
        {
            return new QueryClosure(1, env, globals);
        }
        
        /// <summary>
        /// Argument binder of closure 1: exactly one argument, bound to Exp; otherwise the empty
        /// stream.
        /// </summary>
        public Flowable BindFindallArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Exp, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 1; it forwards to EvaluateFindallCore.
        /// </summary>
        public Flowable EvaluateFindallBody(Environment env, Globals globals)
        {
            return EvaluateFindallCore(env, globals);
        }
        
        /// <summary>
        /// Rewrites the bound Exp when it is a CallAtom form whose first child is a DotAtom form of
        /// X and an IdAtom form with one child (TargetPropName), and whose second child is a
        /// ParamListAtom form. All of that form's children become Params, and any children after it
        /// are bound as Stat.
        /// </summary>
        public Flowable EvaluateFindallCore(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbols.Exp).getHead();
            Flowable obj = null;
            Frame cframe = PairFrame.nil;
            if ((obj = MatchFindallGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) (obj.getHead()));
                // The result is FuncallKeyword with two parts. The first is
                // DotKeyword(ResArrow(X), IdKeyword(TargetPropName)). The second is the list
                // ResArguments returns for the DotAtom form rebuilt from X and TargetPropName
                // together with Params, spliced in by crossAppend.
                return env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.TargetPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ResArguments).apply(env.lookupVariable(LispSymbols.DotAtom).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.IdAtom).apply(env.lookupVariable(LispSymbols.TargetPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
            }
            // An Exp that does not match gives Compound.nil and not an exception, unlike the other
            // rewrites here.
            return Compound.nil;
        }
        
        /// <summary>
        /// Matches a CallAtom form; its children are checked by ChainFindallGoal.
        /// </summary>
        public Flowable MatchFindallGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.CallAtom);
            if (exp != null)
            {
                return ChainFindallGoal(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first child with MatchFindallFunctor, then flatmaps through call with label
        /// 1 to check the parameter list.
        /// </summary>
        public Flowable ChainFindallGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFindallFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 1. The next child must be a ParamListAtom form, then label 0
        /// binds the remaining children as Stat; an empty remainder fails.
        /// </summary>
        public Flowable ChainFindallTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFindallTemplate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 0; it binds all remaining children and always succeeds.
        /// </summary>
        public Flowable BuildFindallSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddFindallSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Stat to a SegmentAtom built from the remaining list and Compound.nil.
        /// </summary>
        public Flowable AddFindallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Stat, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches a ParamListAtom form; every one of its children is accepted, including none.
        /// </summary>
        public Flowable MatchFindallTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.ParamListAtom);
            if (exp != null)
            {
                return BuildFindallTemplate(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Hands the full parameter list to AddFindallTemplate; this step never fails.
        /// </summary>
        public Flowable BuildFindallTemplate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddFindallTemplate(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a SegmentAtom over all parameters, which EvaluateFindallCore passes to
        /// ResArguments.
        /// </summary>
        public Flowable AddFindallTemplate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches a DotAtom form as the called member.
        /// </summary>
        public Flowable MatchFindallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAtom);
            if (exp != null)
            {
                return BindFindallTemplatePair(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two children. The first is bound to X, and the second must be an IdAtom
        /// form with one child, whose value becomes TargetPropName. Example: (a (IdAtom m)) binds X
        /// = a and TargetPropName = m; (a) or (a b c) fail.
        /// </summary>
        public Flowable BindFindallTemplatePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (!noMatch)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
                exp = (Compound )(exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            noMatch = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!noMatch)
            {
                return MatchFindallResult(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdAtom form for the member name.
        /// </summary>
        public Flowable MatchFindallResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.IdAtom);
            if (exp != null)
            {
                return BindFindallResult(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one child is required, bound to TargetPropName.
        /// </summary>
        public Flowable BindFindallResult(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.TargetPropName, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects created in the flatmap
        /// steps. The casts require state to hold the remaining child list, the environment and the
        /// globals, in that order, and arg to be the frame from the step before. Each label resumes
        /// its pattern chain. A label without a case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result_273 = null;
            switch (label)
            {
            case 8:
                result_273 = BuildSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 7:
                result_273 = BindHeadElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 6:
                result_273 = BindGoalTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 5:
                result_273 = ChainSecondGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 4:
                result_273 = BuildSegmentFrameTwo((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 3:
                result_273 = ChainAssertionPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 2:
                result_273 = BuildAssertionFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 1:
                result_273 = ChainFindallTerms((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 0:
                result_273 = BuildFindallSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            }
            return result_273;
        }
        
        /// <summary>
        /// Chooses the behaviour in apply and the id passed on by getcopy; ids 0 to 7 have cases.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is not stored.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base (env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Calls the closure selected by closureid with the argument list args. Ids 0, 2, 6 and 7
        /// accept only an empty list; ids 1, 3 and 5 accept exactly one argument; id 4 accepts
        /// exactly four. On a successful bind, the frame is adjoined to the captured environment
        /// and the matching body runs.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // exists records whether the arguments fitted: a frame, or KStream.theEmptyStream on
            // failure. An id with no case leaves both locals null, so null is returned.
            Flowable exists = null;
            switch (closureid)
            {
            case 7:
                if (args == Compound.nil)
                {
                    exists = PairFrame.nil;
                    result = EvaluateConjunction(env.adjoin((Frame) (exists.getHead())), globals);
                }
                else
                {
                    exists = KStream.theEmptyStream;
                }
                break;
            case 6:
                if (args == Compound.nil)
                {
                    exists = PairFrame.nil;
                    result = BuildRelationCall(env.adjoin((Frame) (exists.getHead())), globals);
                }
                else
                {
                    exists = KStream.theEmptyStream;
                }
                break;
            case 5:
                if ((exists = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
                {
                    result = EvaluateWithBindings(env.adjoin((Frame) (exists.getHead())), globals);
                }
                break;
            case 3:
                if ((exists = BindFirstArgument(args, env, globals)) != KStream.theEmptyStream)
                {
                    result = EvaluateQueryBody(env.adjoin((Frame) (exists.getHead())), globals);
                }
                break;
            case 1:
                if ((exists = BindFindallArgument(args, env, globals)) != KStream.theEmptyStream)
                {
                    result = EvaluateFindallBody(env.adjoin((Frame) (exists.getHead())), globals);
                }
                break;
            case 4:
                if ((exists = BindFourArguments(args, env, globals)) != KStream.theEmptyStream)
                {
                    result = CreateFourthClosure(env.adjoin((Frame) (exists.getHead())), globals);
                }
                break;
            case 2:
                if (args == Compound.nil)
                {
                    exists = PairFrame.nil;
                    result = CreateThirdClosure(env.adjoin((Frame) (exists.getHead())), globals);
                }
                else
                {
                    exists = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args == Compound.nil)
                {
                    exists = PairFrame.nil;
                    result = CreateFirstClosure(env.adjoin((Frame) (exists.getHead())), globals);
                }
                else
                {
                    exists = KStream.theEmptyStream;
                }
                break;
            }
            // Fallback when the arguments did not fit: the result depends on exp and not on args.
            if (exists == KStream.theEmptyStream)

                if (exp == LispSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // Any other exp throws OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            return result;
        }
        
        /// <summary>
        /// Recreates the closure with the same id over the given environment; globals is passed as
        /// null, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
