/*
 * Rewrites application-information expressions in a parsed syntax tree by pattern matching. An
 * AppInfoClosure instance, whose role is set by its closure id, takes one expression and matches
 * it against dot, identifier or assignment shapes. It then builds a replacement through
 * constructor closures looked up in its environment. Matching binds the pattern variables X, Y and
 * Z into a frame, which is adjoined to the environment before the rewrite reads them back by
 * lookup. Version Major and Minor reads become a member chain rooted at the My, Application and
 * Info keys. Assignments to them are passed to LogWasNotUpgraded together with a new closure of
 * this class, which does the deferred rewrite when later applied with no arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.AmbClosures {
    /// <summary>
    /// One class serves five closure roles. closureid picks the role in apply, and the two value
    /// labels pick the continuation in call, so the same instance methods back both the entry
    /// rewrites and the deferred assignment rewrites.
    /// </summary>
    [System.Serializable]
    public class AppInfoClosure : ClosureAtom {
        /// <summary>
        /// Closure ids dispatched by apply. Ids 0, 2 and 4 take a single expression argument. Ids 1
        /// and 3 are created by MapMajor and MapMinor and accept only an empty argument list.
        /// </summary>
        private const int MajorClosureId = 0;
        private const int MajorAssignClosureId = 1;
        private const int MinorClosureId = 2;
        private const int MinorAssignClosureId = 3;
        private const int AppPathClosureId = 4;
        /// <summary>
        /// Continuation labels dispatched by call. They share numbers with the closure ids above
        /// but form a separate space, since call switches on its label argument and never reads
        /// closureid.
        /// </summary>
        private const int MajorValueLabel = 0;
        private const int MinorValueLabel = 1;

        /// <summary>
        /// Each of these properties builds a one-element list holding an AppSettingAtoms key on
        /// first read and stores it in the named AppSettingAtoms static field. Later reads return
        /// that cached list, so every call site passes the same Compound as the argument list to an
        /// identifier constructor.
        /// </summary>
        private static Compound AppNameCompound
        {
            get { return AppSettingAtoms.UnusedCompound6 ?? (AppSettingAtoms.UnusedCompound6 = new Compound((Sexp)AppSettingAtoms.AppNameKey, Compound.nil)); }
        }
        private static Compound AppDomainPathCompound
        {
            get { return AppSettingAtoms.UnusedCompound4 ?? (AppSettingAtoms.UnusedCompound4 = new Compound((Sexp)AppSettingAtoms.AppDomainAppPath, Compound.nil)); }
        }
        private static Compound MyCompound
        {
            get { return AppSettingAtoms.UnusedCompound25 ?? (AppSettingAtoms.UnusedCompound25 = new Compound((Sexp)AppSettingAtoms.MyKey, Compound.nil)); }
        }
        private static Compound ApplicationCompound
        {
            get { return AppSettingAtoms.UnusedCompound24 ?? (AppSettingAtoms.UnusedCompound24 = new Compound((Sexp)AppSettingAtoms.ApplicationKey, Compound.nil)); }
        }
        private static Compound InfoCompound
        {
            get { return AppSettingAtoms.UnusedCompound23 ?? (AppSettingAtoms.UnusedCompound23 = new Compound((Sexp)AppSettingAtoms.InfoKey, Compound.nil)); }
        }
        private static Compound DirectoryPathCompound
        {
            get { return AppSettingAtoms.UnusedCompound5 ?? (AppSettingAtoms.UnusedCompound5 = new Compound((Sexp)AppSettingAtoms.DirectoryPathKey, Compound.nil)); }
        }
        private static Compound VersionCompound
        {
            get { return AppSettingAtoms.UnusedCompound9 ?? (AppSettingAtoms.UnusedCompound9 = new Compound((Sexp)AppSettingAtoms.VersionKey, Compound.nil)); }
        }
        private static Compound MajorCompound
        {
            get { return AppSettingAtoms.UnusedCompound8 ?? (AppSettingAtoms.UnusedCompound8 = new Compound((Sexp)AppSettingAtoms.MajorKey, Compound.nil)); }
        }
        private static Compound MinorCompound
        {
            get { return AppSettingAtoms.UnusedCompound7 ?? (AppSettingAtoms.UnusedCompound7 = new Compound((Sexp)AppSettingAtoms.MinorKey, Compound.nil)); }
        }

        /// <summary>
        /// Builds a member-access node. IdKeyword turns the member name list into an identifier,
        /// then DotKeyword is applied to the two-element list (target member). For example,
        /// DotMember(t, VersionCompound) yields Dot(t, Id(VersionKey)), and nested calls extend the
        /// chain one member at a time.
        /// </summary>
        private static Flowable DotMember(Flowable target, Compound memberName, Environment env, Globals globals)
        {
            Flowable member = env.lookupVariable(LispSymbols.IdKeyword).apply(memberName, null, globals);
            return env.lookupVariable(LispSymbols.DotKeyword).apply(target.crossCons(member.crossCons((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Produces Dot(Dot(Id(MyKey), Id(ApplicationKey)), Id(InfoKey)), which the version and
        /// directory rewrites extend with further DotMember calls.
        /// </summary>
        private static Flowable MyApplicationInfo(Environment env, Globals globals)
        {
            Flowable my = env.lookupVariable(LispSymbols.IdKeyword).apply(MyCompound, null, globals);
            return DotMember(DotMember(my, ApplicationCompound, env, globals), InfoCompound, env, globals);
        }

        /// <summary>
        /// Rebuilds the matched assignment from the bound X, Y and Z as EqualsMarker(DotMarker(X,
        /// Y), Z). It then hands LogWasNotUpgraded a three-element list: the member key, that
        /// assignment and the deferred rewrite closure. X, Y and Z must already be bound in env,
        /// which MapMajor and MapMinor ensure by adjoining the match frame first.
        /// </summary>
        private static Flowable LogAssignmentNotUpgraded(Sexp memberKey, Flowable rewrite, Environment env, Globals globals)
        {
            Flowable target = env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.YVariable).crossCons((Flowable)Compound.nil)), null, globals);
            Flowable assignment = env.lookupVariable(LispSymbols.EqualsMarker).apply(target.crossCons(env.lookupVariable(LispSymbols.ZVariable).crossCons((Flowable)Compound.nil)), null, globals);
            return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(memberKey.crossCons(assignment.crossCons(rewrite.crossCons((Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Builds AssignOp(Dot(ToResArrow(X, WithoutMap()), member), ToResArrow(Z)). Because it
        /// reads X and Z from env, it works only in an environment holding the assignment's
        /// bindings, such as the one captured by the deferred closure.
        /// </summary>
        private static Flowable RewriteAssignment(Compound memberName, Environment env, Globals globals)
        {
            Flowable target = env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            Flowable member = DotMember(target, memberName, env, globals);
            Flowable value = env.lookupVariable(LispSymbols.ToResArrow).apply(env.lookupVariable(LispSymbols.ZVariable).crossCons((Flowable)Compound.nil), null, globals);
            return env.lookupVariable(LispSymbols.AssignOp).apply(member.crossCons(value.crossCons((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to Expression in a fresh frame. An empty list,
        /// or one with two or more elements, gives the empty stream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable BindAppPathArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalAppPath(Environment env, Globals globals)
        {
            return MapAppPath(env, globals);
        }
        /// <summary>
        /// Tries the identifier shape before the dot shape and returns the first rewrite that
        /// applies, or Compound.nil when neither shape matches.
        /// </summary>
        public Flowable MapAppPath(Environment env, Globals globals)
        {
            // Expression was bound by BindAppPathArgs during apply, and its head is the single
            // expression being rewritten.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame cframe = PairFrame.nil;
            Flowable result = MatchIdPattern(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                // The head of the match result is the bound frame, and adjoining it makes X
                // visible to the lookups below. Example: for IdMarker(p) the output is
                // ToResArrow(DotMarker(IdMarker(AppNameKey), IdMarker(p))).
                env = env.adjoin((Frame)result.getHead());
                Flowable appId = env.lookupVariable(LispSymbols.IdMarker).apply(AppNameCompound, null, globals);
                Flowable memberId = env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.XVariable).crossCons((Flowable)Compound.nil), null, globals);
                Flowable qualified = env.lookupVariable(LispSymbols.DotMarker).apply(appId.crossCons(memberId.crossCons((Flowable)Compound.nil)), null, globals);
                return env.lookupVariable(LispSymbols.ToResArrow).apply(qualified.crossCons((Flowable)Compound.nil), null, globals);
            }
            // Reached only when the identifier shape did not match.
            result = MatchDotPattern(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                // Any value other than Globals.FALSE counts as set. A set flag yields an
                // identifier built from AppDomainAppPath. Otherwise the result is the
                // DirectoryPath member of the application info chain.
                if (!ReferenceEquals(env.lookupVariable(LispSymbols.IsMigratingWebClass).getHead(), Globals.FALSE))
                {
                    return env.lookupVariable(LispSymbols.IdKeyword).apply(AppDomainPathCompound, null, globals);
                }
                return DotMember(MyApplicationInfo(env, globals), DirectoryPathCompound, env, globals);
            }
            return Compound.nil;
        }
        /// <summary>
        /// Succeeds only for a DotMarker node and hands its argument list to BindDotArgs. A null
        /// from wfeFunctorCheckExpression means the node is not headed by that marker.
        /// </summary>
        public Flowable MatchDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindDotArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        /// <summary>
        /// Requires exactly two arguments, binding the first to X and the second to Y. For example,
        /// arguments (a b) bind X=a and Y=b, while (a) or (a b c) give the empty stream.
        /// </summary>
        public Flowable BindDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)exp.cdr.car));
            return cframe;
        }
        /// <summary>
        /// Matches an IdMarker node with exactly one argument and binds that argument to X.
        /// </summary>
        public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindIdArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable BindIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same single-argument rule as BindAppPathArgs, used when the closure runs in the Minor
        /// role.
        /// </summary>
        public Flowable BindMinorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalMinor(Environment env, Globals globals)
        {
            return MapMinor(env, globals);
        }
        /// <summary>
        /// Handles a read first, then an assignment. A read shaped DotMarker(x, y) becomes the info
        /// chain extended by Version and Minor, and the output does not read X or Y. A matching
        /// assignment is not rewritten here but logged along with a MinorAssignClosureId closure.
        /// </summary>
        public Flowable MapMinor(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame cframe = PairFrame.nil;
            Flowable result = MatchMinorDot(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                // Trace: the result is Dot(Dot(Dot(Dot(Id(MyKey), Id(ApplicationKey)),
                // Id(InfoKey)), Id(VersionKey)), Id(MinorKey)).
                Flowable version = DotMember(MyApplicationInfo(env, globals), VersionCompound, env, globals);
                return DotMember(version, MinorCompound, env, globals);
            }
            result = MatchMinorAssign(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                // The new closure captures env after the adjoin, so X, Y and Z remain bound when
                // it is later applied with an empty argument list.
                return LogAssignmentNotUpgraded((Sexp)AppSettingAtoms.MinorKey, new AppInfoClosure(MinorAssignClosureId, env, globals), env, globals);
            }
            return Compound.nil;
        }
        /// <summary>
        /// Runs inside the deferred closure and produces the RewriteAssignment shape with Minor as
        /// the member.
        /// </summary>
        public Flowable RewriteMinorAssign(Environment env, Globals globals)
        {
            return RewriteAssignment(MinorCompound, env, globals);
        }
        /// <summary>
        /// Matches EqualsMarker(target, value) and passes its argument list on for splitting.
        /// </summary>
        public Flowable MatchMinorAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMinorAssignArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        /// <summary>
        /// The first argument must be a two-argument DotMarker node. The remaining arguments are
        /// kept in state with env and globals, so call can bind the value once the target frame
        /// exists. flatmap feeds the target match result to call under MinorValueLabel.
        /// </summary>
        public Flowable BindMinorAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable targets = MatchMinorAssignTarget(exp.car, cframe, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            return targets.flatmap(new GenericInternalFunction(this, MinorValueLabel, state));
        }
        /// <summary>
        /// Binds Z only when exactly one value follows the target, so the assignment must have
        /// precisely two arguments. Otherwise the result is the empty stream.
        /// </summary>
        public Flowable BindMinorAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dot check for the left side of a Minor assignment. On success X and Y hold the object
        /// and member being assigned.
        /// </summary>
        public Flowable MatchMinorAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMinorAssignTargetArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable BindMinorAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)exp.cdr.car));
            return cframe;
        }
        /// <summary>
        /// Dot check for a Minor read. It accepts the same shape as the assignment target but
        /// starts from the whole expression.
        /// </summary>
        public Flowable MatchMinorDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMinorDotArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable BindMinorDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)exp.cdr.car));
            return cframe;
        }

        /// <summary>
        /// Same single-argument rule as BindAppPathArgs, used when the closure runs in the Major
        /// role.
        /// </summary>
        public Flowable BindMajorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalMajor(Environment env, Globals globals)
        {
            return MapMajor(env, globals);
        }
        /// <summary>
        /// Mirrors MapMinor for the Major member. Reads become the info chain extended by Version
        /// and Major. Assignments are logged under MajorKey with a MajorAssignClosureId closure
        /// over the bound environment.
        /// </summary>
        public Flowable MapMajor(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame cframe = PairFrame.nil;
            Flowable result = MatchMajorDot(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                Flowable version = DotMember(MyApplicationInfo(env, globals), VersionCompound, env, globals);
                return DotMember(version, MajorCompound, env, globals);
            }
            result = MatchMajorAssign(expression, cframe, env, globals);
            if (!ReferenceEquals(result, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                return LogAssignmentNotUpgraded((Sexp)AppSettingAtoms.MajorKey, new AppInfoClosure(MajorAssignClosureId, env, globals), env, globals);
            }
            return Compound.nil;
        }
        /// <summary>
        /// Runs inside the deferred Major closure and produces the RewriteAssignment shape with
        /// Major as the member.
        /// </summary>
        public Flowable RewriteMajorAssign(Environment env, Globals globals)
        {
            return RewriteAssignment(MajorCompound, env, globals);
        }
        public Flowable MatchMajorAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.EqualsMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMajorAssignArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        /// <summary>
        /// Same split as the Minor variant, but the continuation label is MajorValueLabel, so call
        /// routes the target frame to BindMajorAssignValue.
        /// </summary>
        public Flowable BindMajorAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable targets = MatchMajorAssignTarget(exp.car, cframe, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            return targets.flatmap(new GenericInternalFunction(this, MajorValueLabel, state));
        }
        /// <summary>
        /// Binds Z to the sole remaining argument, and gives the empty stream if zero or more than
        /// one remain.
        /// </summary>
        public Flowable BindMajorAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return cframe.addBinding(new Binding(LispSymbols.ZVariable, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchMajorAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMajorAssignTargetArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable BindMajorAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)exp.cdr.car));
            return cframe;
        }
        public Flowable MatchMajorDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindMajorDotArgs(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable BindMajorDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable, (Flowable)exp.car));
            cframe = cframe.addBinding(new Binding(LispSymbols.YVariable, (Flowable)exp.cdr.car));
            return cframe;
        }

        /// <summary>
        /// Continuation entry used by flatmap. state holds the remaining assignment arguments, the
        /// environment and globals, in the order built by the Bind...AssignArgs methods. arg is the
        /// frame from the target match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case MinorValueLabel:
                    return BindMinorAssignValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case MajorValueLabel:
                    return BindMajorAssignValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            return null;
        }
        /// <summary>
        /// Selects the branch in apply. It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the environment goes to the base class, and globals is not stored. Every method
        /// that needs globals receives it per call.
        /// </summary>
        public AppInfoClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. The two assign ids run a deferred rewrite, and the other three
        /// bind one expression and run the matching Eval method.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case MinorAssignClosureId:
                    // An empty argument list is the only accepted call for a deferred assignment
                    // closure. Any other list marks the call as unmatched.
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = RewriteMinorAssign(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                    }
                    break;
                case MajorAssignClosureId:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = RewriteMajorAssign(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                    }
                    break;
                case AppPathClosureId:
                    frames = BindAppPathArgs(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = EvalAppPath(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case MinorClosureId:
                    frames = BindMinorArgs(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = EvalMinor(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case MajorClosureId:
                    frames = BindMajorArgs(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = EvalMajor(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
            }
            // On a failed argument match the outcome depends on exp: CallXOperator gives the empty
            // stream, any other symbol is returned as is, and anything else raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(frames, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, LispSymbols.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps the closure's role but binds it to the given environment. The null globals has no
        /// effect, because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AppInfoClosure(closureid, env, null);
        }
    }
}
