/*
 * Two closure types each carry an integer id that picks one of four bodies in apply. The chosen
 * body first checks the length of the argument list and binds its elements into a Frame, or
 * returns KStream.theEmptyStream when the length is wrong. On success, the body runs in env
 * adjoined with that frame, looking up the bound symbols and applying the values found there. On
 * failure, the exp argument decides the result: m13948 gives the empty stream, any other
 * SymbolAtom is returned as is, and anything else throws OutOfTheLanguageException.
 * RelationClosure id 1 runs a check, builds frames through flatmap callbacks into call, and
 * defines m13930 and m13924 in the adjoined environment. Two static fields are shared state: the
 * StringConstants.m13966 list cache and InternalFunction.addjoinresult.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq
{
	/// <summary>
	/// Closure whose closureid (0 to 3) selects which binder and body pair apply runs against the
	/// captured env.
	/// </summary>
	[Serializable]
	public class QueryClosure: ClosureAtom
	{
		
		#region "Métodos publicos
		
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			// The condition holds only for a list of exactly one element: (a) binds z113955 to a,
			// while () or (a b) fall through to the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				x = x.addBinding(new Binding(SymbolAtoms.z113955, (Flowable) exp.car));
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores the environment and returns the StringConstants.m13956 value unchanged; it is
		/// the body for id 3.
		/// </summary>
		public Flowable GetNilResult(Environment env, Globals globals)
		{
			return StringConstants.m13956;
		}
		
		/// <summary>
		/// Same one-element rule and binding as BindSingleOperand; it is used by id 2.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				x = x.addBinding(new Binding(SymbolAtoms.z113955, (Flowable) exp.car));
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies z113971 to (z113955), applies m13964 to the cached one-element list, and then
		/// calls z113963 with those two results as a two-element argument list.
		/// </summary>
		public Flowable ComposeJoinPlan(Environment env, Globals globals)
		{
			Flowable vs = env.lookupVariable(SymbolAtoms.z113963);
			Flowable x = env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.z113955).crossCons(Compound.nil), null, globals);
			Flowable y = env.lookupVariable(SymbolAtoms.m13964);
			Compound z;
			// The one-element list (z113965) is built on first use and stored in the static
			// StringConstants.m13966, so later calls here and in ComposeSimpleJoin reuse the same
			// Compound.
			if (StringConstants.m13966 != null) z = StringConstants.m13966; else {
				z = new Compound(StringConstants.z113965, Compound.nil);
				StringConstants.m13966 = z;
			}
			return vs.apply(x.crossCons(y.apply(z, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Requires exactly two arguments: (a b) binds z113955 to a and m13958 to b, in that order.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			if (exp.Length() == 2){
				x = x.addBinding(new Binding(SymbolAtoms.z113955, (Flowable)exp.car));
				exp = exp.cdr;
				x = x.addBinding(new Binding(SymbolAtoms.m13958, (Flowable)exp.car));
				exp = exp.cdr;
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies z113971 to each bound operand separately, then calls m13950 with the two
		/// results, so (a b) yields m13950(z113971(a), z113971(b)).
		/// </summary>
		public Flowable BuildNestedCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.m13950).apply(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.z113955).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m13958).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts only a two-element list whose second element is equalp to
		/// StringConstants.m13956, and binds only the first element; any other length or second
		/// element gives the empty stream.
		/// </summary>
		public Flowable BindFirstThenMatchNil(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			bool t = exp.Length() != 2;
			if (!t){
				x = x.addBinding(new Binding(SymbolAtoms.z113955, (Flowable)exp.car));
				exp = exp.cdr;
				t = !exp.car.equalp((Sexp) StringConstants.m13956);
				if (t){
					return KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					return x;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches ComposeJoinPlan, except that the z113955 value is passed to z113963 directly,
		/// without going through z113971.
		/// </summary>
		public Flowable ComposeSimpleJoin(Environment env, Globals globals)
		{
			Flowable vs = env.lookupVariable(SymbolAtoms.z113963);
			Flowable x = env.lookupVariable(SymbolAtoms.z113955);
			Flowable y = env.lookupVariable(SymbolAtoms.m13964);
			Compound z;
			if (StringConstants.m13966 != null) z = StringConstants.m13966; else {
				z = new Compound(StringConstants.z113965, Compound.nil);
				StringConstants.m13966 = z;
			}
			return vs.apply(x.crossCons(y.apply(z, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		#endregion"Métodos Publicos
		
		/// <summary>
		/// Selects the body in apply and is copied by getcopy; the constructor ignores its globals
		/// argument.
		/// </summary>
		public int closureid = 0;
		
		public QueryClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Each case checks x1 against the empty stream before using its head frame, so a body
		/// never runs with a failed binding.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable r = null;
			Flowable x1 = null;
			bool t;
			switch(closureid) {
				case 3:
					x1 = BindSingleOperand(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = GetNilResult(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
				case 2:
					x1 = BindSingleElement(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = ComposeJoinPlan(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
				case 1:
					x1 = BindPairArguments(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = BuildNestedCons(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
				case 0:
					x1 = BindFirstThenMatchNil(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = ComposeSimpleJoin(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
			}
			// This fallback applies only when the binder returned KStream.theEmptyStream, and it
			// replaces r in that case.
			t = x1 != KStream.theEmptyStream;
			if (!t){
				t = exp != SymbolAtoms.m13948;
				if (!t){
					r = KStream.theEmptyStream;
				} else {
					// The test is negated: a SymbolAtom other than m13948 is returned as the
					// result, and a non-symbol, null included, throws.
					t = !(exp is SymbolAtom);
					if (!t){
						r = exp;
					} else {
						throw (new OutOfTheLanguageException(exp));
					}
				}
			}
            return r;
		}
		
		/// <summary>
		/// Rebinds the same body to another environment; globals is passed as null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Closure for ids 0 to 3 whose bodies define m13924 (and, for id 1, m13930) in the adjoined
	/// environment; call handles the flatmap callbacks it creates itself.
	/// </summary>
	[Serializable]
	public class RelationClosure: ClosureAtom
	{
		
		#region "Métodos publicos
		
		/// <summary>
		/// Same two-argument binding as QueryClosure.BindPairArguments; it is used by id 3.
		/// </summary>
		public Flowable BindSymbolPair(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			if (exp.Length() == 2){
				x = x.addBinding(new Binding(SymbolAtoms.z113955, (Flowable)exp.car));
				exp = exp.cdr;
				x = x.addBinding(new Binding(SymbolAtoms.m13958, (Flowable)exp.car));
				exp = exp.cdr;
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls m13950 with two results: m13954 applied to (z113955 value, m13956) and z113957
		/// applied to (m13958 value, z113959).
		/// </summary>
		public Flowable BuildAppendQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.m13950).apply(env.lookupVariable(SymbolAtoms.m13954).apply(env.lookupVariable(SymbolAtoms.z113955).crossCons(((Sexp) StringConstants.m13956).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113957).apply(env.lookupVariable(SymbolAtoms.m13958).crossCons(((Sexp) StringConstants.z113959).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			// With exactly one argument, its element is expanded starting from an empty frame; any
			// other length gives the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				return ExpandFrameGoal(exp.car, x, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Turns the frames from CheckExpression into a stream and sends each one back through call
		/// label 0, with exp, env and globals carried in the state array.
		/// </summary>
		public Flowable ExpandFrameGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable imresult = null;
			imresult = CheckExpression(exp, cframe, env, globals);
			// The exp stored here is the one passed in, not the value returned by
			// wfeCheckExpression, because CheckExpression only reassigns its own parameter.
			return imresult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Label 0 callback: binds z113943 to the expression on each frame coming out of the
		/// stream.
		/// </summary>
		public Flowable AddFrameSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.z113943, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A null from WfeHelper.wfeCheckExpression gives the empty stream; a non-null result is
		/// cast to Compound, so it must be a list.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null){
				return BindFirstPair((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (f a b), binds m13936 to f and passes the rest (a b) on; an empty list gives the
		/// empty stream.
		/// </summary>
		public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)){
				cframe = cframe.addBinding(new Binding(SymbolAtoms.m13936, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BuildSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom with an empty tail and binds it to z113935.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.z113935, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Defines m13930 as z113931 applied to a new id 2 closure over this env and the z113935
		/// segment, then defines m13924. The order matters because the second definition looks up
		/// m13930. Each result is forced with forceAllSolutions before the next step.
		/// </summary>
		public Flowable DefineOptimizedRelation(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.m13930, env.lookupVariable(SymbolAtoms.z113931).apply(new RelationClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.z113935).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.m13924, env.lookupVariable(SymbolAtoms.z113925).apply(env.lookupVariable(SymbolAtoms.m13936).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolAtoms.m13930).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			// Returns the value just defined, looked up again from env rather than taken from
			// defineVariable.
			return env.lookupVariable(SymbolAtoms.m13924);
		}
		
		/// <summary>
		/// Binds the only argument to m13926; this is the body used by the id 2 closure built in
		/// DefineOptimizedRelation.
		/// </summary>
		public Flowable BindSingleName(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				x = x.addBinding(new Binding(SymbolAtoms.m13926, (Flowable)exp.car));
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls z113921 with a one-element argument list holding the m13926 value.
		/// </summary>
		public Flowable ApplyAppendRelation(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.z113921).apply(env.lookupVariable(SymbolAtoms.m13926).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSingleNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame x = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				x = x.addBinding(new Binding(SymbolAtoms.m13926, (Flowable)exp.car));
				return x;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines m13924 as z113925 applied to the m13926 value and env.optimize(), forces all
		/// solutions, and returns the stored value.
		/// </summary>
		public Flowable DefineOptimizedFrame(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.m13924, env.lookupVariable(SymbolAtoms.z113925).apply(env.lookupVariable(SymbolAtoms.m13926).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.m13924);
		}
		
		#endregion"Métodos Publicos
		
		public int closureid = 0;
		
		public RelationClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Callback entry for the GenericInternalFunction objects built here; the label matches the
		/// number passed when each one was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable r = null;
			switch (label) {
				case 1:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before it is passed to
					// DefineOptimizedRelation.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					r = DefineOptimizedRelation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					r = AddFrameSexp((Sexp) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return r;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable r = null;
			Flowable x1 = null;
			bool t;
			switch(closureid) {
				case 2:
					x1 = BindSingleName(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = ApplyAppendRelation(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
				case 3:
					x1 = BindSymbolPair(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = BuildAppendQuery(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
				case 1:
					x1 = BindHeadArgument(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						// When exp is m13948, every frame in the stream is sent through call label
						// 1; otherwise only the head frame is used for a single definition.
						t = exp != SymbolAtoms.m13948;
						if (!t){
							r = x1.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						} else {
							r = DefineOptimizedRelation(env.adjoin(x1.getHead() as Frame), globals);
						}
					}
					break;
				case 0:
					x1 = BindSingleNameFrame(args, env, globals);
					t = x1 != KStream.theEmptyStream;
					if (t) {
						r = DefineOptimizedFrame(env.adjoin(x1.getHead() as Frame), globals);
					}
					break;
			}
			// As in QueryClosure.apply, this fallback is reached only on an empty-stream binding
			// result.
			t = x1 != KStream.theEmptyStream;
			if (!t){
				t = exp != SymbolAtoms.m13948;
				if (!t){
					r = KStream.theEmptyStream;
				} else {
					t = !(exp is SymbolAtom);
					if (!t){
						r = exp;
					} else {
						throw (new OutOfTheLanguageException(exp));
					}
				}
			}
            return r;
		}
		
		/// <summary>
		/// Keeps closureid so the copy runs the same body against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RelationClosure(closureid, env, null);
		}
	}
}
