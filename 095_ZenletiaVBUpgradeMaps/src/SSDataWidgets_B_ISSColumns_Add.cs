/*
 * Matches a call's arguments against a template and, if the match succeeds, evaluates a chain of
 * functions bound in the environment. apply uses mmpat to build a local environment.
 * ExecuteMatched then runs a step-by-step matcher over the template stored in that environment and
 * passes the first matching frame to RunAddColumn. The matcher chains its steps with flatmap:
 * first a pair element, then a single element, then the remaining tail bound as a segment. call
 * resumes each step by its continuation label. RunAddColumn builds three argument lists once,
 * stores them in MappingCache fields and reuses them on later calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// A ClosureAtom whose environment, captured through the base constructor, supplies the pattern
    /// that apply matches against.
    /// </summary>
    [Serializable]
	public class SSDataWidgets_B_ISSColumns_Add : ClosureAtom
	{
		public SSDataWidgets_B_ISSColumns_Add(Environment env) 
            : base(env)
		{
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localenv = null;
            // The match is made against the closure's captured env, not the caller's, and the
            // resulting localenv is what ExecuteMatched reads the template from.
            localenv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1205, args, this.env);
			return this.ExecuteMatched(localenv, globals);
		}

		public Flowable ExecuteMatched(Environment env, Globals globals)
		{
			// The template is the head of the value bound to z1205 in the matched environment.
			Sexp tmpl = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1205).getHead();
			Flowable matched = null;
			// Matching starts from the empty frame, and each step returns an extended frame.
			Frame cframe = PairFrame.nil;
            // An empty stream means the template has no valid shape; otherwise only the first
            // frame is adjoined and any later solutions are ignored.
            if (
            !((matched = this.MatchArguments(tmpl, cframe, env, globals)) 
            == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matched.getHead());
                return (this.RunAddColumn(env, globals));
            }
            // A failed match returns Compound.nil, not the empty stream.
            return Compound.nil;
		}

		/// <summary>
		/// Evaluates with the bindings z1167, z1209, m214 and z1219 made by the matcher, defining
		/// z1253 along the way and returning the value of the final call to m264.
		/// </summary>
		public Flowable RunAddColumn(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1253, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m224).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1167).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable executing = MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m254, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1255));
			Flowable outer = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m256);
			Flowable inner = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1257);
			Flowable head = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1223).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1253).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m214).crossCons(Compound.nil)), null, globals);
			Flowable quote = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m258);
			// The first call builds firstArgs from z1259 and stores it in MappingCache.m260, and
			// every later call reuses that same Compound.
			Compound firstArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m260;
			if (firstArgs == null)
			{
				firstArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1259, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m260 = firstArgs;
			}
			// inner is called with two arguments: head, and quote applied to the cached firstArgs.
			Flowable selected = inner.apply(head.crossCons(quote.apply(firstArgs, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable wrapper = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1261);
			Flowable builder = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m200);
			// Cached the same way as firstArgs: built from m262 on first use, then stored in
			// MappingCache.z1263.
			Compound secondArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1263;
			if (secondArgs == null)
			{
				secondArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m262, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1263 = secondArgs;
			}
			// outer receives selected plus the wrapped builder result, and its value becomes the
			// single argument to executing; all solutions are forced so the effects happen before
			// the final lookups, and the returned value is discarded.
			executing.apply(outer.apply(selected.crossCons(wrapper.apply(builder.apply(secondArgs, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m264);
			Flowable target = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1257);
			Flowable column = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1253);
			Flowable quoted = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m258);
			// The third cached list, built from z1265 and kept in MappingCache.m266.
			Compound thirdArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m266;
			if (thirdArgs == null)
			{
				thirdArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1265, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m266 = thirdArgs;
			}
			// result gets three arguments: target applied to column and quoted thirdArgs, z1267
			// applied to the m268 value and the m214 binding, and MappingCache.m6.
			return result.apply(target.apply(column.crossCons(quoted.apply(thirdArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1267).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m268).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m214).crossCons(Compound.nil)), null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m6.crossCons(Compound.nil))), null, globals);
		}

        /// <summary>
        /// The template must have functor m222. For example, (m222 (m212 a b) (z1217 c) d e) yields
        /// z1167=a, z1209=b, m214=c and z1219 bound to a segment of (d e).
        /// </summary>
        public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m222)) != null)
            {
                return this.ProcessArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

        public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails, so the template needs at least one element.
			if (exp != Compound.nil)
			{
                // Each frame from the pair match resumes through call with label 1, which goes on
                // to ProcessSegmentList with the rest of the list.
                return this.MatchPairArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

        public Flowable ProcessSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// If the pair was the only element, the rest is nil here and the whole match fails, so
			// at least two elements are required.
			if (exp != Compound.nil)
			{
                // Label 0 sends each frame to BindSegment with whatever remains after the single
                // element.
                return this.MatchSingleArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // Never fails: the remaining tail, even when it is nil, becomes the segment.
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            // The tail is wrapped in a SegmentAtom under z1219, and the extended frame is returned
            // as the result of the step.
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1219, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

        public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            // The element must have functor z1217, and its arguments are checked by
            // BindSingleArgument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1217)) != null)
            {
                return this.BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // Exactly one argument is accepted; zero or two or more give the empty stream.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m214, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

        public Flowable MatchPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            // The element must have functor m212, and its arguments go to BindPairArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m212)) != null)
            {
                return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to z1167 and the second to z1209; any
			// other count fails.
			if (exp.Length() == 2)
			{
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1167, exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1209, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

        /// <summary>
        /// Continuation entry point for the GenericInternalFunction instances: arg is the frame
        /// produced by the previous step, and state holds the remaining list, the env and the
        /// globals in that order. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
                case 1:result = this.ProcessSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
                case 0:result = this.BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
