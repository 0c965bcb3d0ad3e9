/*
 * Rewrites one matched expression by first recognising which of two argument shapes it has, then
 * building result streams from the variables bound during that match. apply matches the incoming
 * arguments against a stored pattern and hands the resulting environment to z1199. z1199 tries the
 * four-argument shape first (m212 and its helpers), then the two-argument shape (m252 and its
 * helpers). Each matcher chain threads one Frame through flatmap steps, and call resumes the chain
 * by label. The first frame of a successful match is adjoined to the environment before z1213 or
 * z1253 builds the output.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable]
	public partial class XArrayObject_XArray_ReDim : ClosureAtom
	{
		/// <summary>
		/// Entity's constructor that initializes builtin rule's environment.
		/// </summary>
		/// <param name="env"> Entity's Environment</param>
		public XArrayObject_XArray_ReDim(Environment env) : base(env)
		{
		}

        /// <summary>
        /// Entry point for the rule: the pattern match produces an environment that z1199 then
        /// works from.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(xxxx.m96, args, env);
            return z1199(matchEnv, globals);
        }
        /// <summary>
        /// Chooses between the two recognised shapes; only the first solution of a successful match
        /// is used. If neither shape matches, the rule yields Compound.nil.
        /// </summary>
        public Flowable z1199(Environment env, Globals globals)
        {
            Sexp structure = env.lookupVariable(xxxx.m96).getHead();
            Flowable rule_result = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The four-argument shape is tried first, so an input fitting it never reaches the
            // two-argument branch. Every matcher starts from the empty PairFrame.nil.
            if ((rule_result = m212(structure, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // getHead takes the first frame of the match stream, and adjoin makes its bindings
                // (m52, m100, m204, z1205, m206, z1207, z1179) visible to z1213.
                env = env.adjoin((Frame)(object)rule_result.getHead());
                return z1213(env, globals);
            }
            else
            { if ((rule_result = m252(structure, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Same as above, but this frame carries m52, m100, m246, z1247 and z1179 for
                    // z1253.
                    env = env.adjoin((Frame)(object)rule_result.getHead());
                    return z1253(env, globals);
                }
            }
            rule_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Builds the result for the two-argument shape and mirrors z1213. The main differences are
        /// that the value bound to m246 is passed to z1241, and that different ifinternalfunction
        /// labels are used.
        /// </summary>
        public Flowable z1253(Environment env, Globals globals)
        {
            // m214 and then m218 are defined first, each from the builder bound to z1215, and each
            // definition is forced before the next step runs.
            Environment firstEnv = env;SymbolAtom firstName = xxxx.m214;
            Flowable firstBuilder = env.lookupVariable(xxxx.z1215);
            Compound firstArgs;
            // The argument list is built once, stored in the shared field, and reused on later
            // calls; z1213 reads and fills the same field.
            if (xxxxx.z1217 != null) firstArgs = xxxxx.z1217;
            else
            {
                firstArgs = new Compound(xxxxx.m216, Compound.nil);
                xxxxx.z1217 = firstArgs;
            }
            ((Sexp)firstEnv.defineVariable(firstName, firstBuilder.apply(firstArgs, null,  globals))).forceAllSolutions();
            Environment secondEnv = env;SymbolAtom secondName = xxxx.m218;
            Flowable secondBuilder = env.lookupVariable(xxxx.z1215);
            Compound secondArgs;
            if (xxxxx.m220 != null) secondArgs = xxxxx.m220;
            else
            {
                secondArgs = new Compound(xxxxx.z1219, Compound.nil);
                xxxxx.m220 = secondArgs;
            }
            ((Sexp)secondEnv.defineVariable(secondName, secondBuilder.apply(secondArgs, null,  globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(xxxx.z1221, env.lookupVariable(xxxx.m224).flatmap(new ifinternalfunction( 90,89, this, env, globals)))).forceAllSolutions();
            // The single-element list (m246 value) is passed to the function bound to z1241, and
            // its results go through two chained flatmap continuations.
            return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m246).crossCons(Compound.nil), null,  globals).flatmap(new ifinternalfunction( 106,105, this, env, globals)).flatmap(new ifinternalfunction( 108,107, this, env, globals));
        }
        /// <summary>
        /// Matcher for the two-argument shape: the head functor must be m110. Otherwise the empty
        /// stream signals no match.
        /// </summary>
        public Flowable m252(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m110)) != null)
            {
                return z1251(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument. The first argument must match m244, and the rest are
        /// resumed through call label 3 (m242) with the frame that m244 produced.
        /// </summary>
        public Flowable z1251(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m244(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds z1179 to every element still left in the list as one segment. With nothing left,
        /// the segment wraps Compound.nil, so trailing elements are optional.
        /// </summary>
        public Flowable m250(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        return cframe =
            cframe.addBinding(new Binding(xxxx.z1179, 
                new SegmentAtom(exp, 
                    Compound.nil)));
        }
        /// <summary>
        /// Checks that the element is a z1103 term before binding its arguments.
        /// </summary>
        public Flowable m244(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1103)) != null)
            {
                return z1243(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly two arguments, binding them to m52 and m100 in order. Any other count
        /// gives the empty stream, which fails the whole match.
        /// </summary>
        public Flowable z1243(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Binding(xxxx.m52, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.m100, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                // A Frame is returned directly as the one-solution result that the following
                // flatmap step consumes.
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the element is a z1107 term before binding its arguments.
        /// </summary>
        public Flowable z1249(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1107)) != null)
            {
                return m248(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-argument form: binds m246 and z1247. For example, z1107(p, q) binds m246=p and
        /// z1247=q.
        /// </summary>
        public Flowable m248(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Binding(xxxx.m246, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.z1247, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for call label 2 that captures the remaining tail as the trailing segment.
        /// </summary>
        public Flowable z1245(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return m250(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a second element. For m110(z1103(a, b)) alone the list is empty here, so the
        /// match fails. Otherwise the second element must match z1249, and the tail goes on to
        /// label 2.
        /// </summary>
        public Flowable m242(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z1249(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the result for the four-argument shape. It defines m214, m218 and z1221 in that
        /// order, then applies the z1241 function to the value bound to m204.
        /// </summary>
        public Flowable z1213(Environment env, Globals globals)
        {
            Environment firstEnv = env;SymbolAtom firstName = xxxx.m214;
            Flowable firstBuilder = env.lookupVariable(xxxx.z1215);
            Compound firstArgs;
            // The argument list is built once, stored in the shared field, and reused on later
            // calls; z1253 reads and fills the same field.
            if (xxxxx.z1217 != null) firstArgs = xxxxx.z1217;
            else
            {
                firstArgs = new Compound(xxxxx.m216, Compound.nil);
                xxxxx.z1217 = firstArgs;
            }
            ((Sexp)firstEnv.defineVariable(firstName, firstBuilder.apply(firstArgs, null,  globals))).forceAllSolutions();
            Environment secondEnv = env;SymbolAtom secondName = xxxx.m218;
            Flowable secondBuilder = env.lookupVariable(xxxx.z1215);
            Compound secondArgs;
            if (xxxxx.m220 != null) secondArgs = xxxxx.m220;
            else
            {
                secondArgs = new Compound(xxxxx.z1219, Compound.nil);
                xxxxx.m220 = secondArgs;
            }
            ((Sexp)secondEnv.defineVariable(secondName, secondBuilder.apply(secondArgs, null,  globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(xxxx.z1221, env.lookupVariable(xxxx.m224).flatmap(new ifinternalfunction( 14,13, this, env, globals)))).forceAllSolutions();
            // Only m204, the first of the four z1107 arguments, is passed on, wrapped as a
            // one-element list by crossCons.
            return env.lookupVariable(xxxx.z1241).apply(env.lookupVariable(xxxx.m204).crossCons(Compound.nil), null,  globals).flatmap(new ifinternalfunction( 86,85, this, env, globals)).flatmap(new ifinternalfunction( 88,87, this, env, globals));
        }
        /// <summary>
        /// Matcher for the four-argument shape; it uses the same m110 head check as m252.
        /// </summary>
        public Flowable m212(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m110)) != null)
            {
                return z1211(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be a two-argument z1103 term, and the rest continue through call
        /// label 1 (m200).
        /// </summary>
        public Flowable z1211(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // flatmap feeds each frame from m202 into the continuation as its arg, so later
                // bindings extend the same frame.
                return m202(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Example: for m110(z1103(a, b), z1107(p, q, r, s), t), this step receives (z1107(p, q, r,
        /// s) t). It binds the four z1107 arguments, then label 0 binds z1179 to the segment (t).
        /// </summary>
        public Flowable m200(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z1209(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for call label 0 that captures what remains after the z1107 term.
        /// </summary>
        public Flowable z1203(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return m210(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1179 to the remaining elements as one segment, possibly empty.
        /// </summary>
        public Flowable m210(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        return cframe =
            cframe.addBinding(new Binding(xxxx.z1179, 
                new SegmentAtom(exp, 
                    Compound.nil)));
        }
        /// <summary>
        /// Requires a z1107 functor before the argument-count check.
        /// </summary>
        public Flowable z1209(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1107)) != null)
            {
                return m208(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly four arguments are bound, in order, to m204, z1205, m206 and z1207. A
        /// two-argument z1107 fails here, which lets z1199 fall back to the two-argument shape.
        /// </summary>
        public Flowable m208(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe =
                    cframe.addBinding(new Binding(xxxx.m204, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.z1205, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.m206, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.z1207, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same z1103 check as m244, used by the four-argument chain.
        /// </summary>
        public Flowable m202(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1103)) != null)
            {
                return z1201(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two z1103 arguments to m52 and m100; any other count gives the empty stream.
        /// </summary>
        public Flowable z1201(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe =
                    cframe.addBinding(new Binding(xxxx.m52, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                cframe =
                    cframe.addBinding(new Binding(xxxx.m100, (Flowable) 
                        exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Resumes a matcher chain after a flatmap step. state holds the remaining list, the
        /// environment and the globals, and arg is the frame built so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Labels 1 and 0 continue the four-argument chain, and labels 3 and 2 continue the
            // two-argument chain. Any other label leaves result null.
            switch (label)
            {
                case 3:
                    result = m242((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
                        (Globals)state[2]);
                    break;
                case 2:
                    result = z1245((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
                        (Globals)state[2]);
                    break;
                case 1:
                    result = m200((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
                        (Globals)state[2]);
                    break;
                case 0:
                    result = z1203((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
                        (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
}
