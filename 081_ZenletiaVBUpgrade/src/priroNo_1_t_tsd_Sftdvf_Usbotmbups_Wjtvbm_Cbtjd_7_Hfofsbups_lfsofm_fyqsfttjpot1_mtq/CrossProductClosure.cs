/*
 * Implements a family of runtime closures chosen by closureid. Id 0 returns its single argument
 * unchanged. Ids 1 to 3 bind the whole argument list as a segment under ParametersSym, pass it
 * through the ResOp function, and hand that result to the function under AddMarker, SubMarker or
 * MulMarker respectively. apply builds a binding frame for the chosen id, adjoins it to the
 * captured environment and evaluates the matching Apply method. When exp is CallXOperatorSym, ids
 * 1 to 3 instead flatmap the frame through a GenericInternalFunction that re-enters call with
 * label 0, 1 or 2, one lower than the closure id.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class CrossProductClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply: 0 returns the argument, 1 uses AddMarker, 2 SubMarker
		/// and 3 MulMarker; getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on every invocation
		/// instead.
		/// </summary>
		public CrossProductClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		public Flowable StartSegmentBindingLast(Compound exp, Environment env, Globals globals)
		{
			// Each application starts from the empty frame, so no bindings carry over between
			// calls.
			Frame cframe = PairFrame.nil;
			// The argument list is passed as both exp and iseg; BindSegmentLast reads only exp.
			return this.BindSegmentLast(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentLast(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ParametersSym to a SegmentAtom over the entire argument list with no arity
			// check; this method has no branch that returns the empty stream, so an empty list
			// also binds.
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.ParametersSym, (Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ApplyCrossLast(Environment env, Globals globals)
		{
			// Reads inside out: the ParametersSym value is crossCons'ed onto nil to form the
			// argument list for the ResOp function, whose result is crossAppend'ed onto nil and
			// passed to the MulMarker function. env must already contain the frame from
			// BindSegmentLast.
			return env.lookupVariable(SymbolCatalog.MulMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		public Flowable StartSegmentBindingMiddle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.BindSegmentMiddle(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentMiddle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same binding as BindSegmentLast; only the Apply method that follows differs.
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.ParametersSym, (Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ApplyCrossMiddle(Environment env, Globals globals)
		{
			// Same ResOp pipeline as ApplyCrossLast, but the final function is the one bound to
			// SubMarker.
			return env.lookupVariable(SymbolCatalog.SubMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		public Flowable StartSegmentBindingFirst(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.BindSegmentFirst(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same binding as BindSegmentLast, used for closure id 1.
			return (cframe = cframe.addBinding(new Binding(SymbolCatalog.ParametersSym, (Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable ApplyCrossFirst(Environment env, Globals globals)
		{
			// Same ResOp pipeline as ApplyCrossLast, but the final function is the one bound to
			// AddMarker.
			return env.lookupVariable(SymbolCatalog.AddMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Accepts only a one-element list: args (7) binds XSym to 7, while () or (7 8) returns
			// the empty stream, which apply treats as a failed match.
			bool flag = exp != Compound.nil && exp.cdr == Compound.nil;
			Flowable result;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, (Flowable)exp.car));
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ReturnArgument(Environment env, Globals globals)
		{
			// Reads XSym from the frame that apply adjoined, so the closure yields its argument
			// unchanged.
			return env.lookupVariable(SymbolCatalog.XSym);
		}
		/// <summary>
		/// Re-entry point for the GenericInternalFunction built in apply: labels 0, 1 and 2 serve
		/// closure ids 1, 2 and 3. The head of arg is the frame to adjoin, and state[0] holds the
		/// globals packed in apply.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Environment environment;
			switch (label)
			{
			case 0:
				// The adjoined environment is also stored in the static
				// InternalFunction.addjoinresult before the Apply method runs.
				environment = (InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead()));
				result = this.ApplyCrossFirst(environment, (Globals)state[0]);
				break;
			case 1:
				environment = (InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead()));
				result = this.ApplyCrossMiddle(environment, (Globals)state[0]);
				break;
			case 2:
				environment = (InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead()));
				result = this.ApplyCrossLast(environment, (Globals)state[0]);
				break;
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable environment = null;
			bool flag = false;
			object[] array;
			switch (this.closureid)
			{
			case 0:
				// Id 0: returns the argument only when exactly one was given; otherwise
				// environment stays the empty stream for the fallback below.
				environment = this.ExtractFirstArgument(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					result = this.ReturnArgument(this.env.adjoin((Frame)environment.getHead()), globals);
				}
				break;
			case 1:
				environment = this.StartSegmentBindingFirst(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					// Outside a CallXOperatorSym context the single frame is used directly. In
					// that context the frame is flatmapped so that call does the same work for
					// each frame.
					flag = (exp != SymbolCatalog.CallXOperatorSym);
					if (flag)
					{
						result = this.ApplyCrossFirst(this.env.adjoin((Frame)environment.getHead()), globals);
					}
					else
					{
						Flowable firstFrames = environment;
						ClosureAtom firstClosure = this;
						int firstLabel = 0;
						// Globals travel in the state array because call receives them only
						// through state[0].
						array = new object[]
						{
							globals
						};
						result = firstFrames.flatmap(new GenericInternalFunction(firstClosure, firstLabel, array));
					}
				}
				break;
			case 2:
				environment = this.StartSegmentBindingMiddle(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					flag = (exp != SymbolCatalog.CallXOperatorSym);
					if (flag)
					{
						result = this.ApplyCrossMiddle(this.env.adjoin((Frame)environment.getHead()), globals);
					}
					else
					{
						Flowable middleFrames = environment;
						ClosureAtom middleClosure = this;
						int middleLabel = 1;
						array = new object[]
						{
							globals
						};
						result = middleFrames.flatmap(new GenericInternalFunction(middleClosure, middleLabel, array));
					}
				}
				break;
			case 3:
				environment = this.StartSegmentBindingLast(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					flag = (exp != SymbolCatalog.CallXOperatorSym);
					if (flag)
					{
						result = this.ApplyCrossLast(this.env.adjoin((Frame)environment.getHead()), globals);
					}
					else
					{
						Flowable lastFrames = environment;
						ClosureAtom lastClosure = this;
						int lastLabel = 2;
						array = new object[]
						{
							globals
						};
						result = lastFrames.flatmap(new GenericInternalFunction(lastClosure, lastLabel, array));
					}
				}
				break;
			}
			// Runs after every case. An empty stream means the arguments did not bind, which in
			// this class only id 0 produces. A symbol exp is returned as the result. Any other exp
			// outside CallXOperatorSym throws OutOfTheLanguageException. Under CallXOperatorSym
			// the empty stream is returned, as for id 0 with args (1 2).
			flag = (environment == KStream.theEmptyStream);
			if (flag)
			{
				flag = (exp != SymbolCatalog.CallXOperatorSym);
				if (flag)
				{
					flag = (exp is SymbolAtom);
					if (flag)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Builds a new closure with the same id over the given environment; null globals are
			// fine because the constructor ignores them.
			return new CrossProductClosure(this.closureid, env, null);
		}
	}
}
