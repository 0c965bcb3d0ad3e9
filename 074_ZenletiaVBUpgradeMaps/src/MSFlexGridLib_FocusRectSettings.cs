/*
 * Four closure atoms that each take exactly one argument, bind it under Symbols.m122 in a new
 * frame layered over the environment captured at construction, and then evaluate a fixed
 * expression in that extended environment. Each apply runs its class's bindArguments first and
 * throws when that arity check fails. Quoted list constants are built on first use and stored in
 * fields of Literals, so later calls reuse the same list.
 */
#undef DEBUG
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using System.Security.Cryptography;
using Microsoft.Win32;
// Eval
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel.xxxx;
using Literals = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps
{
	// TELVEREL.Mapping Semantics
	[Serializable()]
	public class MSFlexGridLib_FocusRectSettings : ClosureAtom
	{
		/// <summary>
		/// The environment passed here is kept by the base class and becomes the outer scope for
		/// every call's argument frame.
		/// </summary>
		public MSFlexGridLib_FocusRectSettings(Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
    		Environment env = null;
			Flowable list_args = bindArguments(args, env, globals);
			// An empty-stream result means the arity check failed, so zero arguments or two
			// arguments both end here with an exception before any evaluation.
			if (list_args == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			} else {
				// The head of the bound result is cast to Frame and adjoined to the captured
				// environment, so a lookup of m122 finds the argument and other names resolve
				// outward.
				env = this.env.adjoin((Frame)list_args.getHead());
			}
			// Evaluation runs inside-out: three m150 calls each get a Literals constant consed
			// onto a one-element list holding an inner result. Their three results are chained
			// into one list, and z1149 is applied to that list. The m154 literal is used by both
			// the first and the third branch.
			return env.lookupVariable(Symbols.z1149).apply(
				env.lookupVariable(Symbols.m150).apply(Literals.z141.crossCons(MUtils.the_sexecuting(Symbols.z1151,env.lookupVariable(Symbols.m152)).apply(Literals.m154 ?? (Literals.m154 = new Compound(Literals.z1153, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
				env.lookupVariable(Symbols.m150).apply(Literals.m44.crossCons(env.lookupVariable(Symbols.z1155).apply(Literals.m156 ?? (Literals.m156 = new Compound(Literals.m46, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
				env.lookupVariable(Symbols.m150).apply(Literals.m48.crossCons(env.lookupVariable(Symbols.z1157).apply(MUtils.the_sexecuting(Symbols.z1151,env.lookupVariable(Symbols.m152)).apply(Literals.m154 ?? (Literals.m154 = new Compound(Literals.z1153, Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Accepts a list of exactly one element. For args (x), car is x and cdr is nil, so m122 is
		/// bound to x; for nil or (x y) it returns the empty stream.
		/// </summary>
		public Flowable bindArguments (Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(Symbols.m122, exp.car));
				return result;
			}
			else
			{
				// Reports failure to apply as a value rather than throwing, and apply raises the
				// error.
				return KStream.theEmptyStream;
			}
		}	// TELVEREL.Mapping Semantics
	}
	/// <summary>
	/// Same single-argument binding as above, but the body is one the_sexecuting call over a fixed
	/// two-element list.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_FocusRectSettings_flexFocusNone : ClosureAtom
	{
		public MSFlexGridLib_FocusRectSettings_flexFocusNone(Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
    		Environment env = null;
			Flowable list_args = bindArguments(args, env, globals);
			if (list_args == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			} else {
				env = this.env.adjoin((Frame)list_args.getHead());
			}
			// The first list element, Literals.z1153, is also used by the first class; the second,
			// m162, is what sets this class apart from the two that follow.
			return MUtils.the_sexecuting(Symbols.z1161,env.lookupVariable(Symbols.m152)).apply(Literals.z1163 ?? (Literals.z1163 = new Compound(Literals.z1153, new Compound(Literals.m162, Compound.nil))),null,globals);
		}
		
		public Flowable bindArguments (Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(Symbols.m122, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}	// TELVEREL.Mapping Semantics
	}
	[Serializable()]
	public class MSFlexGridLib_FocusRectSettings_flexFocusLight : ClosureAtom
	{
		public MSFlexGridLib_FocusRectSettings_flexFocusLight(Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
    		Environment env = null;
			Flowable list_args = bindArguments(args, env, globals);
			if (list_args == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			} else {
				env = this.env.adjoin((Frame)list_args.getHead());
			}
			// Same shape as the previous class's body; only the second list element, z1167, and
			// its cache field m168 differ.
			return MUtils.the_sexecuting(Symbols.z1161,env.lookupVariable(Symbols.m152)).apply(Literals.m168 ?? (Literals.m168 = new Compound(Literals.z1153, new Compound(Literals.z1167, Compound.nil))),null,globals);
		}
		
		public Flowable bindArguments (Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(Symbols.m122, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}	// TELVEREL.Mapping Semantics
	}
	[Serializable()]
	public class MSFlexGridLib_FocusRectSettings_flexFocusHeavy : ClosureAtom
	{
		public MSFlexGridLib_FocusRectSettings_flexFocusHeavy(Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
    		Environment env = null;
			Flowable list_args = bindArguments(args, env, globals);
			if (list_args == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			} else {
				env = this.env.adjoin((Frame)list_args.getHead());
			}
			// Same shape again, with m172 as the second element and z1173 as its cache field.
			return MUtils.the_sexecuting(Symbols.z1161,env.lookupVariable(Symbols.m152)).apply(Literals.z1173 ?? (Literals.z1173 = new Compound(Literals.z1153, new Compound(Literals.m172, Compound.nil))),null,globals);
		}
		
		public Flowable bindArguments (Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(Symbols.m122, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}	// TELVEREL.Mapping Semantics
	}
}
