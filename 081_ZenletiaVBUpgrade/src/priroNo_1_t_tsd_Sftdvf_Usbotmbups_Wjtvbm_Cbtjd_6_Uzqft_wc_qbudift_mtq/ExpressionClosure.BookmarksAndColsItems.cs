/*
 * Rewrites two kinds of indexed item access: a call whose callee is a dot reference ending in the
 * Item-name identifier and whose parameter list has exactly one entry. The expression to rewrite
 * comes from the Expression variable in env, which BindBookmarksExpression or BindColsX can supply
 * as a one-binding frame. The matchers pass a Frame down a chain of nested pattern checks, each
 * adding bindings and returning the frame as a Flowable, or KStream.theEmptyStream on failure. On
 * success the rewrite builds a Valinarray form from the captured target and index. The Bookmarks
 * and Cols chains are parallel copies that differ only in the target variable they bind and in the
 * type applied to the index (VariantRef versus LongRef).
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
    public partial class ExpressionClosure : ClosureAtom
    {
        /// <summary>
        /// Needs Expression already bound in env; only the head of that value is matched.
        /// </summary>
        public Flowable RewriteBookmarksItem(Environment env, Globals globals)
        {
            Flowable match = this.MatchBookmarksCall(env.lookupVariable(Symbols.Expression)
                .getHead(), PairFrame.nil, env, globals);
            // Failure is detected by reference identity with KStream.theEmptyStream, so every
            // matcher in this chain must signal failure with that exact instance.
            if ((((object)(match)) != KStream.theEmptyStream))
            {
                // Only the first frame of the match stream is used; any further matches are
                // ignored. Adjoining it makes Bookmarks and Index visible to the lookups below.
                env = env.adjoin(((Frame)(match.getHead())));
                // Builds Valinarray(ArrowRes(Bookmarks), ForceType(VariantRef(), Index)) by
                // applying each looked-up value to a nil-terminated argument list. For example,
                // call(dot(X, id(ItemName)), paramlist(3)) binds Bookmarks to X and Index to 3,
                // giving Valinarray(ArrowRes(X), ForceType(VariantRef(), 3)).
                return env.lookupVariable(Symbols.Valinarray)
                    .apply(env.lookupVariable(Symbols.ArrowRes)
                        .apply(env.lookupVariable(Symbols.Bookmarks)
                            .crossCons(((Flowable)(Compound.nil))), null, globals)
                        .crossCons(env.lookupVariable(Symbols.ForceType)
                            .apply(env.lookupVariable(Symbols.VariantRef)
                                .apply(((Compound)(Compound.nil)), null, globals)
                                .crossCons(env.lookupVariable(Symbols.Index)
                                    .crossCons(((Flowable)(Compound.nil)))), null, globals)
                            .crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            else
            {
                // A failed match returns Compound.nil, not the empty stream that the matchers
                // return.
                return Compound.nil;
            }

        }

        public Flowable MatchBookmarksCall(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            // A non-null result from the functor check is treated as a Compound whose cdr holds
            // the CallRef arguments.
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef))) != null))
                return this.MatchBookmarksCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchBookmarksCallArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // The first argument must match the dot-reference pattern. flatmap passes each frame
            // that match produces to a continuation object that carries the remaining arguments,
            // env and globals.
            if ((((object)(exp)) != Compound.nil))
                return this.MatchBookmarksDotRef(exp.car, cframe, env, globals)
                    .flatmap(((InternalFunction)(new GenericInternalFunction(
                        this, 37, new object[] { exp.cdr, env, globals }))));
            return KStream.theEmptyStream;
        }

        public Flowable MatchBookmarksCallRest(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // Matches the parameter-list pattern against the first remaining argument, then
            // continues with the rest of the list the same way as the call-argument stage.
            if ((((object)(exp)) != Compound.nil))
                return this.MatchBookmarksParamList(exp.car, cframe, env, globals)
                    .flatmap(((InternalFunction)(new GenericInternalFunction(
                        this, 36, new object[] { exp.cdr, env, globals }))));
            return KStream.theEmptyStream;
        }

        public Flowable BindBookmarksStat(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            return this.BindBookmarksStatSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindBookmarksStatSegment(Compound exp, Compound iseg, Frame cframe,
            Environment env, Globals globals)
        {
            // Binds Stat to a SegmentAtom made from exp with nil as its end; the iseg argument
            // does not take part in the binding.
            return cframe.addBinding(new Binding(Symbols.Stat, ((Flowable)(new SegmentAtom(exp,
                ((Compound)(Compound.nil)))))));
        }

        public Flowable MatchBookmarksParamList(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef))) != null))
                return this.MatchBookmarksParamListArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchBookmarksParamListArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // Exactly one parameter is accepted. An empty list or a list of two or more entries
            // fails the match.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                .cdr)) != Compound.nil))
                return KStream.theEmptyStream;
            // The single argument is bound unevaluated as Index, and the extended frame itself is
            // returned as the match result.
            cframe = cframe.addBinding(new Binding(Symbols.Index,
                ((Flowable)(exp.car))));
            return cframe;
        }

        public Flowable MatchBookmarksDotRef(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef))) != null))
                return this.MatchBookmarksDotRefArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchBookmarksDotRefArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // The first dot-reference operand is bound as Bookmarks before the rest of the
            // operands are checked; if a later check fails, the extended frame is simply dropped.
            if ((((object)(exp)) != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Bookmarks,
                    ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // Exactly one operand must follow the target, so a dot reference has exactly two
            // operands in all.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                    .cdr)) != Compound.nil))
                return KStream.theEmptyStream;
            return this.MatchBookmarksItemIdRef(exp.car, cframe, env, globals);
        }

        public Flowable MatchBookmarksItemIdRef(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef))) != null))
                return this.MatchBookmarksItemIdRefArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchBookmarksItemIdRefArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // The identifier must have one argument that is equalp to OfficeSymbolTable.ItemName.
            // It adds no binding, so the frame passes through unchanged.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                .cdr)) != Compound.nil) || !exp.car.equalp(OfficeSymbolTable.ItemName))
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable BindBookmarksExpression(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Only a one-element argument list is accepted; its element becomes Expression in a
            // new frame built on PairFrame.nil.
            if ((((object)(exp)) != Compound.nil) && (((object)(exp
                    .cdr)) == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Expression,
                    ((Flowable)(exp.car))));
                return frame;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for the Cols rule, which delegates straight to RewriteColsItem.
        /// </summary>
        public Flowable ApplyColsItemRule(Environment env, Globals globals)
        {
            return this.RewriteColsItem(env, globals);
        }

        public Flowable RewriteColsItem(Environment env, Globals globals)
        {
            // Same matching flow as RewriteBookmarksItem, starting from the head of Expression in
            // env with an empty frame.
            Flowable match = this.MatchColsCall(env.lookupVariable(Symbols.Expression)
                .getHead(), PairFrame.nil, env, globals);
            if ((((object)(match)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // Same construction as the Bookmarks rewrite, except that the index is forced with
                // LongRef instead of VariantRef: Valinarray(ArrowRes(Cols), ForceType(LongRef(),
                // Index)).
                return env.lookupVariable(Symbols.Valinarray)
                    .apply(env.lookupVariable(Symbols.ArrowRes)
                        .apply(env.lookupVariable(Symbols.Cols)
                            .crossCons(((Flowable)(Compound.nil))), null, globals)
                        .crossCons(env.lookupVariable(Symbols.ForceType)
                            .apply(env.lookupVariable(Symbols.LongRef)
                                .apply(((Compound)(Compound.nil)), null, globals)
                                .crossCons(env.lookupVariable(Symbols.Index)
                                    .crossCons(((Flowable)(Compound.nil)))), null, globals)
                            .crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            else
            {
                // No match yields Compound.nil here too, so callers must test for Compound.nil
                // rather than the empty stream.
                return Compound.nil;
            }

        }

        public Flowable MatchColsCall(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef))) != null))
                return this.MatchColsCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchColsCallArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // The callee must match the Cols dot-reference pattern. Its frames continue through a
            // continuation that carries the remaining call arguments.
            if ((((object)(exp)) != Compound.nil))
                return this.MatchColsDotRef(exp.car, cframe, env, globals)
                    .flatmap(((InternalFunction)(new GenericInternalFunction(
                        this, 35, new object[] { exp.cdr, env, globals }))));
            return KStream.theEmptyStream;
        }

        public Flowable MatchColsCallRest(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // The first remaining argument must be a parameter list; the tail of the list goes on
            // through the continuation.
            if ((((object)(exp)) != Compound.nil))
                return this.MatchColsParamList(exp.car, cframe, env, globals)
                    .flatmap(((InternalFunction)(new GenericInternalFunction(
                        this, 34, new object[] { exp.cdr, env, globals }))));
            return KStream.theEmptyStream;
        }

        public Flowable BindColsStat(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            return this.BindColsStatSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindColsStatSegment(Compound exp, Compound iseg, Frame cframe,
            Environment env, Globals globals)
        {
            // Same Stat binding as the Bookmarks variant: a SegmentAtom from exp to nil, added to
            // the given frame.
            return cframe.addBinding(new Binding(Symbols.Stat, ((Flowable)(new SegmentAtom(exp,
                ((Compound)(Compound.nil)))))));
        }

        public Flowable MatchColsParamList(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef))) != null))
                return this.MatchColsParamListArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchColsParamListArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // Exactly one index argument is accepted; it is bound unevaluated as Index.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                .cdr)) != Compound.nil))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(Symbols.Index,
                ((Flowable)(exp.car))));
            return cframe;
        }

        public Flowable MatchColsDotRef(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef))) != null))
                return this.MatchColsDotRefArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchColsDotRefArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp)) != Compound.nil))
            {
                // The dot-reference target is bound as Cols; the rewrite later places it inside
                // ArrowRes.
                cframe = cframe.addBinding(new Binding(Symbols.Cols,
                    ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // Requires exactly one operand after the target. That operand must be the Item-name
            // identifier checked below.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                    .cdr)) != Compound.nil))
                return KStream.theEmptyStream;
            return this.MatchColsItemIdRef(exp.car, cframe, env, globals);
        }

        public Flowable MatchColsItemIdRef(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef))) != null))
                return this.MatchColsItemIdRefArgs(((Compound)(exp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchColsItemIdRefArgs(Compound exp, Frame cframe, Environment env,
            Globals globals)
        {
            // Fails unless the identifier has one argument equalp to ItemName; on success the
            // frame is returned with no new binding.
            if ((((object)(exp)) == Compound.nil) || (((object)(exp
                .cdr)) != Compound.nil) || !exp.car.equalp(OfficeSymbolTable.ItemName))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Accepts only a one-element argument list and binds its element as Expression, the entry
        /// frame that RewriteColsItem reads through env.
        /// </summary>
        public Flowable BindColsX(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((((object)(exp)) != Compound.nil) && (((object)(exp
                    .cdr)) == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Expression,
                    ((Flowable)(exp.car))));
                return frame;
            }

            // Any other argument count returns the empty-stream singleton, which callers compare
            // by reference.
            return KStream.theEmptyStream;
        }

    }
}
