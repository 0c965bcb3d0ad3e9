/*
 * Two closure classes run small interpreted procedures, and each instance picks one of four bodies
 * by its closureid. Every body first checks that the argument list holds exactly one element and
 * turns it into a Frame, which may be empty, or returns KStream.theEmptyStream on a mismatch. A
 * successful frame is adjoined to the closure's environment and the body runs there. When matching
 * yields theEmptyStream, apply returns theEmptyStream for the CallXOperator marker, returns exp
 * when it is a SymbolAtom, and throws OutOfTheLanguageException otherwise. DefineClosure reads a
 * type from the ExposedUserTypes table and tests an AmpId functor argument against VbAtom, with
 * call acting as the continuation for stream flatmaps; PredicateClosure queries and fills the
 * UserModules and UserClasses tables through gethash and puthash.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Body by closureid: 3 looks up the exposed type for a string class name, 1 compares the
	/// single argument of an AmpId functor form with VbAtom, and 2 and 0 return FALSE for any
	/// single argument.
	/// </summary>
	[System.Serializable()]
	public class DefineClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for exactly one argument that AMHelper.isType accepts as RString, binding
		/// it to ClassName; for example, a string s as the single argument yields frame {ClassName:
		/// s}, while an empty list, two arguments or a non-string yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool condition;
			// True when the list is not a single-element list: either empty, or its cdr holds a
			// second element.
			condition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!condition)
			{
				condition = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals);
				if (!condition)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassName, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 3: it defines ExposedTypeP as gethash of ClassName in
		/// ExposedUserTypes and forces every solution of that definition before the next line reads
		/// ExposedTypeP back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ExposedTypeP, env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.ExposedUserTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// When nullp's head is FALSE the lookup found something, and that value is returned;
			// for example, a stored type T returns T, and a missing entry returns FALSE.
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ExposedTypeP).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.ExposedTypeP) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Accepts exactly one argument of any kind without binding it, returning the unbound
		/// PairFrame.nil; the argument value itself is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeEmptyFrameIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 2: the adjoined environment is ignored and FALSE is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// For exactly one argument, passes that element and an empty frame to
		/// FlatMapOverArguments, whose frames bind IdName and Id.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return FlatMapOverArguments(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches exp as an AmpId functor form, then flatmaps each resulting frame through call
		/// label 0, which adds Id bound to exp. The state array order {exp, env, globals} must
		/// match the casts in call case 0. For example, an AmpId form whose single argument is v
		/// first yields {IdName: v}, then {IdName: v, Id: the whole form}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOverArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			f = CheckFunctorExpression(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualifier_11 = f;
			// Label 0 selects the AddBindingFrame step in call; any other label number would route
			// the frames elsewhere.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable producer = tmpQualifier_11.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { exp, env, globals }));
			return producer;
		}

		/// <summary>
		/// Continuation step for label 0: it extends the incoming frame, which already holds
		/// IdName, with Id bound to the original functor expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null result when exp is an AmpId functor form; exp
		/// is reassigned to that result, and its cdr, the functor's argument list, goes to
		/// BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the functor to have exactly one argument and binds it to IdName on top of
		/// cframe; zero or several arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the two-element list (IdName value, VbAtom) with crossCons ending in nil and
		/// applies EqualP to it, returning EqualP's result stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(WellKnownAtoms.VbAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same single-argument test as MakeEmptyFrameIfSingle, used by closureid 0; the argument
		/// is not bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrameOrStop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 0: returns FALSE regardless of the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction objects built with this closure: label
		/// picks the step, state holds the values captured at creation in that order, and arg is
		/// the current stream element.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{

			var retval = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
				case 1:
					// Label 1 comes from apply case 1 with state {globals}. The head of arg is a
					// Frame adjoined to this closure's own env, and the result passes through the
					// static InternalFunction.addjoinresult field, which every user of that type
					// shares, before ApplyWithConstant uses it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					retval = ApplyWithConstant(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 0:
					// Label 0 comes from FlatMapOverArguments: arg itself is the frame, and state
					// supplies exp, env and globals in that order.
					retval = AddBindingFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
			}
			return retval;
		}

		/// <summary>
		/// Selects the body in apply and is carried over by getcopy; values outside 0 to 3 match no
		/// case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only env goes to the base ClosureAtom.
		/// </summary>
		public DefineClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the call's argument list, and exp is the marker or expression used on a match
		/// failure, compared with CallXOperator by reference.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable planpart = null;
			bool condition;
			switch (closureid)
			{
				case 3:
					planpart = BindSingleArgument(args, env, globals);
					// A match failure is detected by reference equality with theEmptyStream; only
					// the first frame, from getHead, feeds the body.
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = EvaluateAndDefine(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
				case 2:
					planpart = MakeEmptyFrameIfSingle(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = ReturnFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
				case 1:
					planpart = ProcessFirstArgument(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						// If exp is CallXOperator, every frame in planpart goes through call label
						// 1, giving a stream of EqualP results; otherwise only the first frame's
						// result is computed.
						condition = exp != SymbolCatalog.CallXOperator;
						if (!condition)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualifier_8 = planpart;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable producer = tmpQualifier_8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { globals }));
							retval = producer;
						}
						else
						{
							retval = ApplyWithConstant(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
						}
					}
					break;
				case 0:
					planpart = EmptyFrameOrStop(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = ReturnFalseResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
			}
			// Fallback when the selected matcher failed: the outcome depends only on exp, not on
			// args.
			condition = planpart == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (condition)
			{
				// With the CallXOperator marker, a failed match becomes an empty result stream
				// rather than an error.
				condition = exp == SymbolCatalog.CallXOperator;
				if (condition)
				{
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol exp is returned as the result itself; any other exp makes the call
					// impossible to handle, and the exception carries exp.
					condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (condition)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Rebinds the same body to a new environment; passing null for globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new DefineClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Body by closureid: 3 and 1 return TRUE when Name has a non-null entry in UserModules or
	/// UserClasses respectively, else FALSE; 2 and 0 put Name into UserModules or UserClasses under
	/// itself through puthash.
	/// </summary>
	[System.Serializable()]
	public class PredicateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// All four matchers in this class bind the single argument to Name with no type check; for
		/// example, a single argument m gives {Name: m}, and an empty list or two arguments give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateTruth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// nullp is applied to gethash of Name in UserModules; a non-FALSE head means the entry
			// is missing, giving FALSE, and a found entry gives TRUE.
			return ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.UserModules).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}

		/// <summary>
		/// Same binding as BindSymbolFrame, feeding the closureid 2 store into UserModules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBinaryCombination(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Calls puthash with (Name, UserModules, Name), so Name is both the key and the stored
			// value; the key-then-table order matches gethash in NegateTruth.
			return env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.UserModules).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Same binding as BindSymbolFrame, feeding the closureid 1 lookup in UserClasses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TruthOfNotTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Same nullp and gethash test as NegateTruth, but against UserClasses.
			return ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.UserClasses).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}

		/// <summary>
		/// Same binding as BindSymbolFrame, feeding the closureid 0 store into UserClasses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMixedCombination(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Stores Name under itself in UserClasses, so a later TruthOfNotTest on the same name
			// sees a non-null entry.
			return env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.UserClasses).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Selects which of the four bodies apply runs and is kept by getcopy; values outside 0 to
		/// 3 match no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// As in DefineClosure, globals is accepted but not kept.
		/// </summary>
		public PredicateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same match-then-run plan as DefineClosure.apply, with no CallXOperator branch inside the
		/// cases; each body sees only the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable planpart = null;
			bool condition;
			switch (closureid)
			{
				case 3:
					planpart = BindSymbolFrame(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = NegateTruth(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
				case 2:
					planpart = MakeSymbolFrame(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = ApplyBinaryCombination(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
				case 1:
					planpart = BindHeadSymbolFrame(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = TruthOfNotTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
				case 0:
					planpart = MakeHeadFrame(args, env, globals);
					condition = planpart != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (condition)
					{
						retval = ApplyMixedCombination(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) planpart.getHead())), globals);
					}
					break;
			}
			// On a failed match: CallXOperator gives theEmptyStream, a SymbolAtom exp is returned
			// as the result, and anything else throws with exp.
			condition = planpart == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (condition)
			{
				condition = exp == SymbolCatalog.CallXOperator;
				if (condition)
				{
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (condition)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Gives a copy with the same closureid bound to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new PredicateClosure(closureid, env, null);
		}
	}
}
