/*
 * Rewrites one matched argument into a new term. apply binds the incoming arguments against the
 * pattern symbol xxxx.z14265, and Rewrite takes the head of that binding as the subject. The
 * subject is tried against two shapes in order. The first is a m4288 compound whose first argument
 * is a two-argument z14279 term and whose second is a one-argument z14285 term. The second is a
 * m4568 compound that wraps that m4288 shape plus one extra value. Each shape is matched by a
 * chain of Match and Bind methods, linked through flatmap continuations that come back through
 * call by label and build up one frame; the first matching frame is adjoined to the environment
 * and its bound values are passed to functions looked up there, and Compound.nil is returned when
 * neither shape matches.
 */
using Zenletia.VBUpgrade;
[assembly: System.Reflection.AssemblyVersion("11.0.3.0")]

#region '------ APPLICATION LAYER ------'
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure object invoked by the runtime through apply. The env it receives in the base
    /// constructor is the scope for the pattern match, and each continuation step comes back
    /// through call.
    /// </summary>
    [System.Serializable]
    public class ASPTypeLibrary_Session_Value : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Only passes the environment to the ClosureAtom base; apply later matches against that
        /// stored env.
        /// </summary>
        public ASPTypeLibrary_Session_Value(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base (env)
        {
        }
        /// <summary>
        /// Entry point: mmpat matches args against the pattern named by xxxx.z14265 in the
        /// closure's env, and the resulting environment goes to Rewrite together with globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment bound;
            // The returned environment must hold a binding for xxxx.z14265, because Rewrite looks
            // it up and takes its head as the subject.
            bound = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z14265, args, env);
            return Rewrite(bound, globals);
        }
        /// <summary>
        /// The first form is tried before the second and wins whenever it matches. Only the head of
        /// each match stream is used, so any further frames in that stream are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject;
            // The subject is the head of the value bound to z14265, not the whole bound list.
            subject = env.lookupVariable(xxxx.z14265).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            // Both match attempts start from this same PairFrame.nil value, so each attempt begins
            // with no bindings.
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The comparison is by reference against KStream.theEmptyStream, which every failing
            // step in this class returns; any other Flowable counts as a match.
            if ((match = MatchFirstForm(subject, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the match stream is the frame built by the bind steps. Adjoining it
                // makes z14391, m4392, m4396 and m4400 visible to the lookupVariable calls below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                // Calls z14307 with two arguments: z14301 applied to the value of z14391, and
                // m4404 applied to the result of z14405 (called with no arguments) followed by the
                // value of m4396. crossCons onto Compound.nil makes a one-element list, and
                // crossCons onto a list prepends to it. Example: for the subject m4288(z14279(a,
                // b), z14285(c)) this is z14307(z14301(a), m4404(z14405(), c)).
                return env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if ((match = MatchSecondForm(subject, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Same adjoining step; this frame binds z14391, m4392, m4396 and z14583.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                // The inner expression is identical to the first branch's result and becomes the
                // first argument of z14569; the second argument is z14301 applied to the value of
                // z14583. Example: for m4568(m4288(z14279(a, b), z14285(c)), d) this is
                // z14569(z14307(z14301(a), m4404(z14405(), c)), z14301(d)).
                return env.lookupVariable(xxxx.z14569).apply(env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14583).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                 // Neither form matched, so Compound.nil is returned.
                 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Second form entry: the subject must pass the functor check for xxxx.m4568, and its
        /// argument list (the cdr) is matched next. A null from the check gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)))
				return MatchSecondFormArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a m4288 term. Through flatmap with label 3, each resulting
        /// frame goes to BindSecondValue together with the remaining arguments. A subject with no
        /// arguments fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSecondTarget(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs as the label 3 continuation, using the frame from MatchSecondTarget. Exactly one
        /// argument must follow the m4288 term, and it is bound to z14583; zero, two or more
        /// trailing arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14583, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        /// <summary>
        /// The first argument of the m4568 term must pass the functor check for m4288 before its
        /// own arguments are matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)))
				return MatchSecondTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Inside the inner m4288, the first argument must be a z14279 term. Label 2 passes each
        /// frame from that match, with the rest of the arguments, to MatchSecondRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSecondHead(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Unlike MatchFirstRest, this step requires exactly one argument after the z14279 term. An
        /// inner m4288(z14279(a, b), z14285(c), e) therefore makes the second form fail. The same
        /// term as the whole subject would match the first form, with e in the tail segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchSecondSelector(exp.car, cframe, env, globals);
            else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        /// <summary>
        /// The lone remaining argument must pass the functor check for z14285.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)))
                return BindSecondSelector(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The z14285 term must carry exactly one argument, which is bound to m4396. The first form
        /// binds the same symbol, so both rewrite templates read it the same way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSelector(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4396, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }
        /// <summary>
        /// The first argument of the inner m4288 must pass the functor check for z14279.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)))
                return BindSecondHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments. The first is bound to z14391 and the second to m4392,
        /// and the frame returned by each addBinding is carried forward.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() counts the argument list, so z14279(a) or z14279(a, b, c) fails here.
            if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14391, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4392, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First form entry: the subject itself must pass the functor check for m4288.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)))
				return MatchFirstFormArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a z14279 term. Via label 1, each frame goes to
        /// MatchFirstRest together with the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFirstHead(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// At least one argument must follow the z14279 term, and the first of them must be a
        /// z14285 term. Label 0 then passes the frame and everything after that term to
        /// BindFirstTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFirstSelector(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs as the label 0 continuation. Any number of remaining arguments, including none, is
        /// accepted, so this step never returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals); 
        }
        /// <summary>
        /// Binds m4400 to a SegmentAtom built from exp and Compound.nil. Example: for
        /// m4288(z14279(a, b), z14285(c), d, e), exp is the list (d e); with nothing after the
        /// z14285 term, exp is Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4400, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The second argument of the m4288 subject must pass the functor check for z14285.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)))
				return BindFirstSelector(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same rule as BindSecondSelector: exactly one argument, bound to m4396.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSelector(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4396, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument of the m4288 subject must pass the functor check for z14279.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)))
				return BindFirstHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument rule as BindSecondHead, binding z14391 and then m4392.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14391, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4392, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher. GenericInternalFunction calls back here with the label chosen
        /// when it was built, plus its state array. The state holds the remaining arguments, the
        /// environment and the globals in that order, and arg is the frame from the previous step.
        /// Labels 1 and 0 continue the first form; labels 3 and 2 continue the second.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // An unknown label leaves result null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch  (label)
            {
                // Label 3: after the inner m4288 term, bind the single trailing value.
                case 3:
                    result = BindSecondValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 2: after the inner z14279 term, match the lone z14285 term.
                case 2:
                    result = MatchSecondRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 1: after z14279 in the first form, match z14285 and then the tail.
                case 1:
                    result = MatchFirstRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 0: bind whatever arguments remain as the tail segment.
                case 0:
                    result = BindFirstTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
	}
}
//	End of namespace Zenletia.VBUpgrade.Maps
#endregion
