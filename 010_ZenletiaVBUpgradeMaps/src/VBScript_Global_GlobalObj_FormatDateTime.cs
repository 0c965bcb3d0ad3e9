/*
 * Rewrites a call expression by trying four pattern rules, in a fixed order, against the
 * expression bound to z1521. Each rule is a chain of matcher methods that return a Flowable of
 * binding frames. KStream.theEmptyStream means no match, a returned Frame stands for a match, and
 * alternatives are joined with interleave or continued with flatmap. Continuations are
 * GenericPromise and GenericInternalFunction objects carrying a numeric label and a captured state
 * array, and the switch in call maps each label back to a matcher method. Rewrite takes the head
 * frame of the first rule that matches, adjoins it to the environment and builds the result by
 * applying functions looked up there; when no rule matches it returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Declares no instance fields of its own: all matching state travels in method parameters and
	/// in the object arrays captured by continuations.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_FormatDateTime : ClosureAtom
	{
		/// <summary>
		/// Only hands the closure environment to ClosureAtom; nothing else is set up here.
		/// </summary>
		public VBScript_Global_GlobalObj_FormatDateTime(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Entry point: the argument list is pattern-bound to the symbol z1521 by MUtils.mmpat,
		/// starting from a null environment, and the resulting environment drives Rewrite.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = (Environment) MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, env);
			return Rewrite(env, globals);
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// The expression to match is the head of whatever mmpat bound to z1521, so the
			// argument list's first element is the one rewritten.
			Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable cframe = null;
			// Every rule starts from the empty PairFrame.nil, so the only bindings visible after a
			// match are the ones that rule added (z11935, z13313 or m2014).
			Frame vframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rules are tried strictly in order and the first non-empty result wins; a later rule
			// is consulted only when all earlier ones return theEmptyStream, checked by reference.
			if ((cframe = this.MatchRule1(exp, vframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head frame is used even if the stream holds several matches; adjoining
				// it lets the lookups below resolve z11935 to the matched argument.
				env = env.adjoin(((Frame)cframe.getHead()));
				// Builds z1437 applied to a one-element list holding z1789 applied to two
				// arguments: m546 applied to (the result of calling z1691 with no arguments, then
				// z11935), and z115 applied to the list (m790). Each argument list is assembled
				// with crossCons onto Compound.nil; the (m790) list is created once and cached in
				// xxxxx.z1791 through the ??= style null check.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1791 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1791 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m790, (Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil), null, globals);
			}
			else if ((cframe = this.MatchRule2(exp, vframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Rule 2 binds m2014 as well as z11935, so both resolve in the lookups below.
				env = env.adjoin(((Frame)cframe.getHead()));
				// Same inner z1789 construction as rule 1, but the outer function is m892 and it
				// receives two arguments: that construction and the value bound to m2014 by the
				// named-format match.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1791 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1791 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m790, (Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014).crossCons((Compound)Compound.nil)), null, globals);
			}
			else if ((cframe = this.MatchRule3(exp, vframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Rule 3 binds only z11935.
				env = env.adjoin(((Frame)cframe.getHead()));
				// Builds z1437 applied to a two-element list: z115 applied to the cached list
				// (z13311) held in xxxxx.m3312, then m546 applied to (z1691 called with no
				// arguments, z11935).
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3312 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3312 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13311, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil)), null, globals);
			}
			else if ((cframe = this.MatchRule4(exp, vframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Rule 4 binds z11935 and z13313.
				env = env.adjoin(((Frame)cframe.getHead()));
				// Same two elements as rule 3 plus a third, m834 applied to the list (z13313), so
				// z1437 receives three arguments here.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3312 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3312 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13311, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z13313).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil))), null, globals);
			}
			else
			{
				// No rule matched: the caller gets an empty compound instead of an exception.
				return (Compound)Compound.nil;
			}
		}
		/// <summary>
		/// Rule 4 needs the functor m526; wfeFunctorCheckExpression yields null on a mismatch,
		/// otherwise a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526);
			if ((exp != null))
			{
				return this.MatchRule4Args(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requiring a length of exactly 2 guarantees exp.cdr.car exists below. Example:
			// arguments (a b) give z11935 = a and z13313 = b; (a) or (a b c) give the empty
			// stream.
			if (((exp.Length() == 2)))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z13313, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 3 needs functor m526 with exactly one argument.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526);
			if ((exp != null))
			{
				return this.MatchRule3Args(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A one-element list is non-nil with a nil cdr; that single argument becomes z11935.
			if (((object) exp != Compound.nil && (object) exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 needs functor m526 with exactly two arguments, the second being one of the three
		/// named formats.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526);
			if ((exp != null))
			{
				return this.MatchRule2Args(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is bound to z11935 whatever its shape; only an empty argument
			// list fails here.
			if (((object) exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the first argument is consumed exactly one must remain, so (a) and (a f g)
			// both fail.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)))
			{
				return this.MatchRule2Format(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries named format 1 first; the promise with label 19 then brings in format 2, which
		/// chains format 3 through label 18. cframe2 keeps the incoming frame for the promise's
		/// state.
		/// </summary>
		public Flowable MatchRule2Format(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchNamedFormat1(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 19, 					new object[] {exp, cframe2, env, globals} ));
		}
		/// <summary>
		/// Reached only through label 18 in call.
		/// </summary>
		public Flowable TryNamedFormat3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchNamedFormat3(exp, cframe, env, globals);
		}
		/// <summary>
		/// Reached only through label 19 in call.
		/// </summary>
		public Flowable TryNamedFormat2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchNamedFormat2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Format 3 is a two-step match: first the value shape, then, through label 17 for each
		/// resulting frame, binding m2014.
		/// </summary>
		public Flowable MatchNamedFormat3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatValue3(exp, cframe, env, globals);
			return cframe1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 17, 					new object[] {exp, env, globals} ));
		}
		/// <summary>
		/// Reached through label 17, where arg is the frame produced by MatchFormatValue3; exp is
		/// carried along but not needed for the binding.
		/// </summary>
		public Flowable ContinueNamedFormat3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNamedFormat3(cframe, env, globals);
		}
		/// <summary>
		/// Adjoins the frame, then maps every element of the stream xxxxx.z13297 through label 16,
		/// producing one frame per element with m2014 bound to that element.
		/// </summary>
		public Flowable BindNamedFormat3(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13297.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 16, 					new object[] {cframe, env, globals} ));
		}
		/// <summary>
		/// exp here is the stream element handed to label 16, not the matched expression; it
		/// becomes the value of m2014 in a copy-style addBinding.
		/// </summary>
		public Flowable AddFormatBinding3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts either the literal z13287 or, through the promise with label 15, the call form
		/// checked by MatchFormatCall3.
		/// </summary>
		public Flowable MatchFormatValue3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatLiteral3(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 15, 					new object[] {exp, cframe2, env, globals} ));
		}
		public Flowable NextFormatValue3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFormatCall3(exp, cframe, env, globals);
		}
		/// <summary>
		/// A literal match by equalp adds no bindings and returns the frame unchanged.
		/// </summary>
		public Flowable MatchFormatLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13287)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Call form for format 3: functor z1985.
		/// </summary>
		public Flowable MatchFormatCall3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985);
			if ((exp != null))
			{
				return this.MatchFormatCallArgs3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormatCallArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The call must have exactly one argument and it must equal m3288 by equalp.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3288))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Format 2 mirrors format 3: value match, then label 14 to bind m2014 from each element of
		/// xxxxx.m3282.
		/// </summary>
		public Flowable MatchNamedFormat2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatValue2(exp, cframe, env, globals);
			return cframe1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 14, 					new object[] {exp, env, globals} ));
		}
		/// <summary>
		/// Reached through label 14 with the matched frame as arg.
		/// </summary>
		public Flowable ContinueNamedFormat2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNamedFormat2(cframe, env, globals);
		}
		public Flowable BindNamedFormat2(Frame cframe, Environment env, Globals globals)
		{
			// One result frame per element of xxxxx.m3282, each binding m2014 through label 13.
			env = env.adjoin(cframe);
			return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3282.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 13, 					new object[] {cframe, env, globals} ));
		}
		/// <summary>
		/// Reached through label 13; the stream element becomes the value of m2014.
		/// </summary>
		public Flowable AddFormatBinding2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Literal m3064 first, then the z1985 call form through label 12.
		/// </summary>
		public Flowable MatchFormatValue2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatLiteral2(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 12, 					new object[] {exp, cframe2, env, globals} ));
		}
		public Flowable NextFormatValue2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFormatCall2(exp, cframe, env, globals);
		}
		public Flowable MatchFormatLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality with m3064 succeeds without adding bindings.
			if ((!exp.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3064)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchFormatCall2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Call form for format 2: functor z1985.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985);
			if ((exp != null))
			{
				return this.MatchFormatCallArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormatCallArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, equal to z13273.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13273))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Format 1 mirrors the others: value match, then label 11 to bind m2014 from each element
		/// of xxxxx.m3268.
		/// </summary>
		public Flowable MatchNamedFormat1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatValue1(exp, cframe, env, globals);
			return cframe1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 11, 					new object[] {exp, env, globals} ));
		}
		/// <summary>
		/// Reached through label 11 with the matched frame as arg.
		/// </summary>
		public Flowable ContinueNamedFormat1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNamedFormat1(cframe, env, globals);
		}
		public Flowable BindNamedFormat1(Frame cframe, Environment env, Globals globals)
		{
			// One result frame per element of xxxxx.m3268, each binding m2014 through label 10.
			env = env.adjoin(cframe);
			return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3268.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 10, 					new object[] {cframe, env, globals} ));
		}
		/// <summary>
		/// Reached through label 10; the stream element becomes the value of m2014.
		/// </summary>
		public Flowable AddFormatBinding1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Literal z12043 first, then the z1985 call form through label 9.
		/// </summary>
		public Flowable MatchFormatValue1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchFormatLiteral1(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 9, 					new object[] {exp, cframe2, env, globals} ));
		}
		public Flowable NextFormatValue1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFormatCall1(exp, cframe, env, globals);
		}
		public Flowable MatchFormatLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality with z12043 succeeds without adding bindings.
			if ((!exp.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchFormatCall1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Call form for format 1: functor z1985.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985);
			if ((exp != null))
			{
				return this.MatchFormatCallArgs1(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormatCallArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, equal to z13259.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13259))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1 has two alternatives: a direct m526 call matched by MatchRule1Call, interleaved
		/// with the m538 form reached through label 8.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchRule1Call(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 8, 					new object[] {exp, cframe2, env, globals} ));
		}
		/// <summary>
		/// Reached only through label 8 in call.
		/// </summary>
		public Flowable MatchRule1Alternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchRule1Invocation(exp, cframe, env, globals);
		}
		public Flowable MatchRule1Invocation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The second alternative needs functor m538.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538);
			if ((exp != null))
			{
				return this.MatchRule1InvocationArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the m538 form is skipped without being bound; the second must be
		/// an m526 inner call, and the remaining arguments go to label 7 with each resulting frame.
		/// Example: (m538 p (m526 x) q r) skips p, binds z11935 = x and hands (q r) to
		/// MatchRule1Rest.
		/// </summary>
		public Flowable MatchRule1InvocationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) exp != Compound.nil)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((((object) exp != Compound.nil)))
			{
				return this.MatchRule1InnerCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this, 7, 					new object[] {exp.cdr, env, globals} ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the same list as both the items to walk and iseg, which travels in state for
		/// label 6.
		/// </summary>
		public Flowable MatchRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchRule1RestItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the trailing items one by one; while the per-item match yields a single frame the
		/// loop continues in place, and otherwise the remaining list is resumed for each frame
		/// through label 6.
		/// </summary>
		public Flowable MatchRule1RestItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframe2 = null;
			Frame vframe = cframe;
			while ((((object) exp != Compound.nil)))
			{
				// MatchAnyItem returns the frame it receives, so any item is accepted without
				// adding bindings.
				if ((((object) (cframe2 = this.MatchAnyItem(exp.car, vframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if ((cframe2.isSingletonStream()))
					{
						vframe = ((Frame)cframe2.getHead());
						continue;
					}
					else
					{
						return cframe2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 6, 							new object[] {exp, iseg, env, globals} ));
					}
				}
				else
				{
					// On a failed item the remaining list is non-empty, so MatchRule1RestEnd
					// returns the empty stream.
					return this.MatchRule1RestEnd(exp, cframe, env, globals);
				}
			}
			// Reached when every item was consumed; with an empty list the end check yields the
			// frame.
			return this.MatchRule1RestEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Wildcard item matcher: no test and no binding.
		/// </summary>
		public Flowable MatchAnyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the list has been consumed entirely.
		/// </summary>
		public Flowable MatchRule1RestEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule1InnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner call must have functor m526, like the direct form of rule 1.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526);
			if ((exp != null))
			{
				return this.MatchRule1InnerCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner call needs at least one argument, bound to z11935; anything after it must be
		/// an optional default format.
		/// </summary>
		public Flowable MatchRule1InnerCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) exp != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchRule1InnerOptionalFormat(exp, cframe, env, globals);
		}
		/// <summary>
		/// With no further argument the match ends successfully. Otherwise the next argument must
		/// match default format 2, and label 5 then requires that nothing follows it. Example: (x
		/// f) with f equal to z1461 succeeds; (x f g) fails.
		/// </summary>
		public Flowable MatchRule1InnerOptionalFormat(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) Compound.nil == (object) exp)))
			{
				return this.MatchRule1InnerEnd(exp, cframe, env, globals);
			}
			else
			{
				Flowable cframe1 = (Flowable) this.MatchRule1InnerFormat(exp.car, cframe, env, globals);
				if ((((object) cframe1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Each frame from the format match is checked by label 5 against the cdr of
					// exp, i.e. the arguments after the format.
					return cframe1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
						this, 5, 						new object[] {exp, env, globals} )).interleave((Forzable)
						(object) this.MatchRule1InnerEnd(exp, cframe, env, globals));
				}
				else
				{
					return this.MatchRule1InnerEnd(exp, cframe, env, globals);
				}
			}
		}
		/// <summary>
		/// Uses the second copy of the default-format matchers.
		/// </summary>
		public Flowable MatchRule1InnerFormat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultFormat2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on an exhausted argument list.
		/// </summary>
		public Flowable MatchRule1InnerEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the literal z1461, then through label 4 the z1985 call form, which chains the
		/// m1380 form through label 3.
		/// </summary>
		public Flowable MatchDefaultFormat2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchDefaultLiteral2(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 4, 					new object[] {exp, cframe2, env, globals} ));
		}
		/// <summary>
		/// Reached only through label 3.
		/// </summary>
		public Flowable TryDefaultNamed2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultNamed2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Reached only through label 4.
		/// </summary>
		public Flowable TryDefaultCall2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultCall2(exp, cframe, env, globals);
		}
		public Flowable MatchDefaultLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality with z1461 succeeds without adding bindings.
			if ((!exp.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchDefaultNamed2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The m1380 form must carry no arguments at all.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380);
			if ((exp != null))
			{
				return this.MatchDefaultNamedArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultNamedArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list is the only accepted shape.
			if ((((object) exp == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultCall2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Call form with functor z1985.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985);
			if ((exp != null))
			{
				return this.MatchDefaultCallArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultCallArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, equal to z13215.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13215))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule1Call(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The direct form of rule 1 needs functor m526.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526);
			if ((exp != null))
			{
				return this.MatchRule1CallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule1CallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one argument is required and the first becomes z11935; an empty call fails.
			if ((((object) exp != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchRule1OptionalFormat(exp, cframe, env, globals);
		}
		/// <summary>
		/// With one argument the match ends successfully, so (m526 x) is matched here. With more,
		/// the second must match default format 1 and label 2 requires that nothing follows it.
		/// </summary>
		public Flowable MatchRule1OptionalFormat(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) Compound.nil == (object) exp)))
			{
				return this.MatchRule1End(exp, cframe, env, globals);
			}
			else
			{
				Flowable cframe1 = (Flowable) this.MatchRule1Format(exp.car, cframe, env, globals);
				if ((((object) cframe1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Each frame from the format match is checked by label 2 against the arguments
					// after the format.
					return cframe1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
						this, 2, 						new object[] {exp, env, globals} )).interleave((Forzable)
						(object) this.MatchRule1End(exp, cframe, env, globals));
				}
				else
				{
					return this.MatchRule1End(exp, cframe, env, globals);
				}
			}
		}
		/// <summary>
		/// Uses the first copy of the default-format matchers.
		/// </summary>
		public Flowable MatchRule1Format(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultFormat1(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on an exhausted argument list.
		/// </summary>
		public Flowable MatchRule1End(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Literal z1461 first, then the z1985 call form through label 1, which chains the m1380
		/// form through label 0.
		/// </summary>
		public Flowable MatchDefaultFormat1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable cframe1 = null;
			cframe1 = this.MatchDefaultLiteral1(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 1, 					new object[] {exp, cframe2, env, globals} ));
		}
		/// <summary>
		/// Reached only through label 0.
		/// </summary>
		public Flowable TryDefaultNamed1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultNamed1(exp, cframe, env, globals);
		}
		/// <summary>
		/// Reached only through label 1.
		/// </summary>
		public Flowable TryDefaultCall1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDefaultCall1(exp, cframe, env, globals);
		}
		public Flowable MatchDefaultLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality with z1461 succeeds without adding bindings.
			if ((!exp.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchDefaultNamed1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The m1380 form must carry no arguments.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380);
			if ((exp != null))
			{
				return this.MatchDefaultNamedArgs1(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultNamedArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list is the only accepted shape.
			if ((((object) exp == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultCall1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Call form with functor z1985.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985);
			if ((exp != null))
			{
				return this.MatchDefaultCallArgs1(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDefaultCallArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, equal to z13215.
			if ((((object) exp != Compound.nil && (object) exp.cdr == Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13215))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a continuation: label selects the matcher, state holds the values captured in
		/// the order they were placed in the object array, and arg is the stream element being
		/// mapped. Labels 0, 1, 3, 4, 8, 9, 12, 15, 18 and 19 come from promises and ignore arg;
		/// labels 2, 5, 6, 7, 11, 14 and 17 take arg as a Frame; labels 10, 13 and 16 take it as
		/// the value to bind.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
			case (19):
				// Label 19 runs named format 2 and chains format 3 through label 18, giving the
				// order 1, 2, 3 started in MatchRule2Format.
				return ((Flowable)this.TryNamedFormat2(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
					this, 18, 						new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])} ));
			case (18):
				return this.TryNamedFormat3(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (17):
				return this.ContinueNamedFormat3(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (16):
				return this.AddFormatBinding3(arg, ((Frame)state[0]), ((Environment)state[1]), ((Globals)state[2]));
			case (15):
				return this.NextFormatValue3(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (14):
				return this.ContinueNamedFormat2(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (13):
				return this.AddFormatBinding2(arg, ((Frame)state[0]), ((Environment)state[1]), ((Globals)state[2]));
			case (12):
				return this.NextFormatValue2(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (11):
				return this.ContinueNamedFormat1(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (10):
				return this.AddFormatBinding1(arg, ((Frame)state[0]), ((Environment)state[1]), ((Globals)state[2]));
			case (9):
				return this.NextFormatValue1(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (8):
				return this.MatchRule1Alternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (7):
				return this.MatchRule1Rest(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (6):
				// Label 6 continues the trailing-item walk of rule 1's m538 form with the frame
				// produced for the previous item.
				return this.MatchRule1RestItems(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
			case (5):
				// state[0] is the list whose head was the format argument; its cdr must be empty
				// for the inner call to match.
				return this.MatchRule1InnerEnd(((Compound)((Compound)state[0]).cdr), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (4):
				// Label 4 runs the z1985 call form of default format 2 and chains the m1380 form
				// through label 3.
				return ((Flowable)this.TryDefaultCall2(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
					this, 3, 						new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])} ));
			case (3):
				return this.TryDefaultNamed2(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case (2):
				// Same end check as label 5, for the direct m526 form of rule 1.
				return this.MatchRule1End(((Compound)((Compound)state[0]).cdr), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case (1):
				// Label 1 runs the z1985 call form of default format 1 and chains the m1380 form
				// through label 0.
				return ((Flowable)this.TryDefaultCall1(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
					this, 0, 						new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])} ));
			case (0):
				return this.TryDefaultNamed1(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			}

			// An unknown label falls through and returns null.
			return value;
		}
	}
}
