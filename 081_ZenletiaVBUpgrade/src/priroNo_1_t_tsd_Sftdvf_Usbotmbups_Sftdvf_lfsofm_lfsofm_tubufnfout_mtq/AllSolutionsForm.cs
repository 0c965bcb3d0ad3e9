/*
 * Defines statement forms for the Kablok runtime: each TypeConstructor subclass matches a
 * statement's argument list into a frame of bindings, returning KStream.theEmptyStream instead of
 * throwing when the shape is wrong. AllSolutionsForm binds a program plus any number of trailing
 * expressions. When it executes, it checks the program's head with a functor check, runs the
 * program and forces the resulting stream through all its solutions. PairConsForm, TypedPairForm
 * and TypedTupleForm each accept exactly two arguments and install, on an environment's first run,
 * a closure under ResTo. That closure looks up the matched values and applies RegisterCopyTarget,
 * MinusAssignTarget or PlusAssignTarget to them. UnaryProcedure follows the same closure pattern
 * with UnsafeTarget and a single value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Statement form whose match binds Prog to the first argument and CallName to a segment over
	/// the remaining arguments, all of which must be expressions.
	/// </summary>
	[Serializable]
	public class AllSolutionsForm:TypeConstructor {
		/// <summary>
		/// Registers a new instance under functor and returns the result of defineVariable; the
		/// constructor additionally binds RStatement to the same instance.
		/// </summary>
		new public static Flowable Create(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new AllSolutionsForm(env, globals));
		}
		/// <summary>
		/// ResTo is defined only while the environment is uninitialized, so re-running the body
		/// does not reinstall it. The query is then evaluated and its stream forced to every
		/// solution.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new ConsApplyClosure(0, env, globals));
			}
			EvaluateQuery(env, globals).forceAllSolutions();
		}

		public Flowable EvaluateQuery(Environment env, Globals globals) {
			// Prog holds whatever match bound to the first argument; only its head goes through
			// the functor check.
			Sexp exp = (env.lookupVariable(ParserSymbols.Prog)).getHead();
			Flowable matchResult = null;
			Frame frame = PairFrame.nil;
			// A non-empty result means the head passed the functor check with exactly one
			// argument. The frame at its head carries the Name binding and is adjoined so the
			// program runs seeing Name.
			if (System.Convert.ToBoolean(!((matchResult = CheckFunctor(exp, frame, env, globals)) == KStream.theEmptyStream))) {
				env = env.adjoin((Frame)matchResult.getHead());
				Flowable flow = MUtils.the_sexecuting(ParserSymbols.SetInsideCall, env.lookupVariable(ParserSymbols.Prog));
				// A one-element argument list holding Globals.TRUE, built on first use and cached
				// in a static field so every later call reuses the same object.
				Compound args = (MigrationConstants.m25892 != null) ? MigrationConstants.m25892 : ((MigrationConstants.m25892 = new Compound(Globals.TRUE, Compound.nil)));
				return flow.apply(args, null, globals);
			} else {
				// On failure the method yields Compound.nil, not the empty stream, so execbody
				// forces an empty list.
				matchResult = PairFrame.nil;
				return Compound.nil;
			}
		}

		public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The helper returns null when exp fails the check against IdMarker; otherwise its
			// result is a compound whose cdr is the argument list.
			if (System.Convert.ToBoolean((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))!=null))))
			return AddFirstBinding(((Compound)(exp)).cdr, cframe, env, globals); else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable AddFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list: (x) binds Name to x, while nil or (x y) give the
			// empty stream.
			if (System.Convert.ToBoolean(!(exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Example: (p e1 e2) binds Prog to p and scans (e1 e2); an empty exp fails at once, but
		/// (p) succeeds with an empty segment because the scan loop never runs.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (System.Convert.ToBoolean(exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Prog, exp.car));
				exp = exp.cdr;
			}
			else
			return KStream.theEmptyStream;
			return EvaluateSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// loop_frame lacks the CallName binding and is what each element is type-checked against.
		/// cframe carries CallName bound to sg, which starts at iseg and whose end moves forward
		/// after every accepted element, so on success it spans iseg to nil. For (e1 e2) the end
		/// moves to (e2), then to nil.
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable typeResult = null;
			Frame loop_frame = cframe;
			SegmentAtom sg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.CallName, sg));
			while (System.Convert.ToBoolean(exp != Compound.nil)) {
				if (System.Convert.ToBoolean(!((typeResult = CheckType(exp.car, loop_frame, env, globals)) == KStream.theEmptyStream))) {
					exp = exp.cdr;
					// A singleton result just advances the frame. Otherwise the rest of the scan
					// runs once per frame through flatmap, and call label 0 re-enters here with
					// the remaining list and the same iseg, so every resumed segment still starts
					// at the original position.
					if (System.Convert.ToBoolean(typeResult.isSingletonStream())) {
						loop_frame = (Frame)typeResult.getHead();
					} else {
						return typeResult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				} else {
					// Reached when an element is not an expression; exp is non-nil here, so
					// FinishIfEmpty yields the empty stream.
					return FinishIfEmpty(exp, cframe, env, globals);
				}
				sg.setEnd(exp);
			}
			return FinishIfEmpty(exp, cframe, env, globals);
		}

		/// <summary>
		/// Success returns the incoming frame unchanged, so type checking adds no bindings.
		/// </summary>
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (System.Convert.ToBoolean(!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Succeeds only when every element has been consumed, returning the frame that holds the
		/// CallName binding.
		/// </summary>
		public Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Convert.ToBoolean(exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction. Label 0 matches the label used in
		/// EvaluateSegments, with state in the order exp, iseg, env, globals, and arg is one frame
		/// from the flatmapped stream. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable res = null;
			switch (label) {
			case 0:
				res = EvaluateSegments((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return res;
		}

		/// <summary>
		/// The base receives Call as the functor; the instance marks itself RStatement and binds
		/// RStatement in e to itself.
		/// </summary>
		public AllSolutionsForm(Environment e, Globals g): base(ParserSymbols.Call) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Closure installed under ResTo by PairConsForm; closureid selects the branch in apply, and
	/// only 0 is handled.
	/// </summary>
	[Serializable]
	public class PairProcedure:ClosureAtom {
		public int closureid = 0;
		public PairProcedure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}

		/// <summary>
		/// With an empty argument list the result is built in env extended by an empty frame.
		/// Otherwise the fallback applies: CallXOperator gives the empty stream, any other symbol
		/// is returned as is, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable cf = null;
			switch (closureid) {
			case 0:
				if (System.Convert.ToBoolean(args == Compound.nil)) {
					cf = PairFrame.nil;
					res = BuildPairResult(env.adjoin((Frame)cf.getHead()), globals);
				}
				else
				cf = KStream.theEmptyStream;
				break;
			}
			if (System.Convert.ToBoolean(cf == KStream.theEmptyStream)) {
				if (System.Convert.ToBoolean(exp == ParserSymbols.CallXOperator)) {
					res = KStream.theEmptyStream;
				} else 	if (System.Convert.ToBoolean(exp is SymbolAtom)) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		public Flowable BuildPairResult(Environment env, Globals globals) {
			// Looks up BareA and BareB, the names PairConsForm.match binds, and applies
			// RegisterCopyTarget to the list (A B), built by consing B onto nil and then A onto
			// that.
			return env.lookupVariable(ParserSymbols.RegisterCopyTarget).apply((env.lookupVariable(ParserSymbols.BareA).crossCons(env.lookupVariable(ParserSymbols.BareB).crossCons(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Copies keep the closureid but bind the given environment; the constructor ignores the
		/// null globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PairProcedure(closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Two-argument form with no type checks that pairs with PairProcedure.
	/// </summary>
	[Serializable]
	public class PairConsForm:TypeConstructor {
		new public static Flowable Create(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new PairConsForm(env, globals));
		}
		/// <summary>
		/// Unlike AllSolutionsForm, this body only installs ResTo and evaluates nothing.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new PairProcedure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// (x y) binds BareA to x and BareB to y; (x) or (x y z) give the empty stream.
			if (System.Convert.ToBoolean(exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.BareA, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.BareB, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public PairConsForm(Environment e, Globals g): base(ParserSymbols.RegisterCopy) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Same dispatch and fallback as PairProcedure, but applies MinusAssignTarget to the values
	/// bound as Var and Value.
	/// </summary>
	[Serializable]
	public class TypedPairProcedure:ClosureAtom {
		public int closureid = 0;
		public TypedPairProcedure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable cf = null;
			switch (closureid) {
			case 0:
				if (System.Convert.ToBoolean(args == Compound.nil)) {
					cf = PairFrame.nil;
					res = BuildPairResult(env.adjoin((Frame)cf.getHead()), globals);
				}
				else
				cf = KStream.theEmptyStream;
				break;
			}
			if (System.Convert.ToBoolean(cf == KStream.theEmptyStream)) {
				if (System.Convert.ToBoolean(exp == ParserSymbols.CallXOperator)) {
					res = KStream.theEmptyStream;
				} else 	if (System.Convert.ToBoolean(exp is SymbolAtom)) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		public Flowable BuildPairResult(Environment env, Globals globals) {
			// The target receives the two-element list (Var Value) in the order
			// TypedPairForm.match bound them.
			return env.lookupVariable(ParserSymbols.MinusAssignTarget).apply((env.lookupVariable(ParserSymbols.Var).crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(Compound.nil))),
				null, globals);
		}

		public override ClosureAtom getcopy(Environment env) {
			return new TypedPairProcedure(closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Two-argument form that requires an identifier followed by an expression.
	/// </summary>
	[Serializable]
	public class TypedPairForm:TypeConstructor {
		new public static Flowable Create(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new TypedPairForm(env, globals));
		}
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new TypedPairProcedure(0, env, globals));
			}
		}

		/// <summary>
		/// For (x e), x must satisfy RIdentifier and e must satisfy RExpression; failing either
		/// check yields the empty stream with no partial frame returned.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (System.Convert.ToBoolean(exp.Length() == 2)) {
				if (System.Convert.ToBoolean(AMHelper.isType(ParserSymbols.RIdentifier, exp.car, env, globals))) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.Var, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (System.Convert.ToBoolean(AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.Value, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// MinusAssign is the functor this form is registered for.
		/// </summary>
		public TypedPairForm(Environment e, Globals g): base(ParserSymbols.MinusAssign) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Same closure shape as TypedPairProcedure, applying PlusAssignTarget instead.
	/// </summary>
	[Serializable]
	public class TypedTupleProcedure:ClosureAtom {
		public int closureid = 0;
		public TypedTupleProcedure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable cf = null;
			switch (closureid) {
			case 0:
				if (System.Convert.ToBoolean(args == Compound.nil)) {
					cf = PairFrame.nil;
					res = BuildPairResult(env.adjoin((Frame)cf.getHead()), globals);
				}
				else
				cf = KStream.theEmptyStream;
				break;
			}
			if (System.Convert.ToBoolean(cf == KStream.theEmptyStream)) {
				if (System.Convert.ToBoolean(exp == ParserSymbols.CallXOperator)) {
					res = KStream.theEmptyStream;
				} else 	if (System.Convert.ToBoolean(exp is SymbolAtom)) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		public Flowable BuildPairResult(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.PlusAssignTarget).apply((env.lookupVariable(ParserSymbols.Var).crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(Compound.nil))),
				null, globals);
		}

		public override ClosureAtom getcopy(Environment env) {
			return new TypedTupleProcedure(closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable]
	public class TypedTupleForm:TypeConstructor {
		new public static Flowable Create(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new TypedTupleForm(env, globals));
		}
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new TypedTupleProcedure(0, env, globals));
			}
		}

		/// <summary>
		/// Same identifier-then-expression check as TypedPairForm, binding Var and Value.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (System.Convert.ToBoolean(exp.Length() == 2)) {
				if (System.Convert.ToBoolean(AMHelper.isType(ParserSymbols.RIdentifier, exp.car, env, globals))) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.Var, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (System.Convert.ToBoolean(AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.Value, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// PlusAssign is the functor this form is registered for.
		/// </summary>
		public TypedTupleForm(Environment e, Globals g): base(ParserSymbols.PlusAssign) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	/// <summary>
	/// Closure with the shared dispatch and fallback whose result applies UnsafeTarget to one
	/// looked-up value.
	/// </summary>
	[Serializable]
	public class UnaryProcedure:ClosureAtom {
		public int closureid = 0;
		public UnaryProcedure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable cf = null;
			switch (closureid) {
			case 0:
				if (System.Convert.ToBoolean(args == Compound.nil)) {
					cf = PairFrame.nil;
					res = ComputeUnaryResult(env.adjoin((Frame)cf.getHead()), globals);
				}
				else
				cf = KStream.theEmptyStream;
				break;
			}
			if (System.Convert.ToBoolean(cf == KStream.theEmptyStream)) {
				if (System.Convert.ToBoolean(exp == ParserSymbols.CallXOperator)) {
					res = KStream.theEmptyStream;
				} else 	if (System.Convert.ToBoolean(exp is SymbolAtom)) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// Builds the one-element list (UnsafeCode) by consing the value onto nil before applying
		/// UnsafeTarget.
		/// </summary>
		public Flowable ComputeUnaryResult(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.UnsafeTarget).apply((env.lookupVariable(ParserSymbols.UnsafeCode).crossCons(Compound.nil)),
				null, globals);
		}

		public override ClosureAtom getcopy(Environment env) {
			return new UnaryProcedure(closureid, env, null);
		}
	}
}
