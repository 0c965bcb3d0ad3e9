/*
 * Implements a closure atom whose apply takes exactly one argument and stores it in one of four
 * environment variables, chosen by closureid: 3 sets CurrentImplements, 2
 * IsTranslatingPropWithImplements, 1 IsFullInterfaces and 0 IsTranslatingInterface. Each case runs
 * in two steps. A Bind method puts the argument into a fresh frame under a temporary symbol (Impls
 * for id 3, Val otherwise). Then apply adjoins that frame to the closure's environment, and the
 * matching Store method looks the symbol up and writes its value to the target variable. When the
 * argument list is empty or has more than one element, the binder returns the empty stream and
 * apply falls back on exp instead.
 */
using self = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	[Serializable]
	public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Returns either a frame holding Impls bound to the single argument or
		/// KStream.theEmptyStream, which apply reads as a failed match. For args (x) the frame is
		/// {Impls: x}; for () or (x y) it is the empty stream. The element is cast to Flowable, so
		/// a car of any other type throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from the empty PairFrame.nil leaves the argument as the frame's only
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			// Exactly one argument is required: nil means no arguments, and a non-nil cdr means a
			// second element, so (x y) fails too.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Impls, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			return newframe;
		}

		/// <summary>
		/// Runs in the environment extended by BindFirstArgument's frame, so Impls resolves to the
		/// argument. That value is written to CurrentImplements, and setVariable's return value
		/// becomes apply's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreFirstArgument(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(MigrationSymbols.CurrentImplements, env.lookupVariable(MigrationSymbols.Impls));
		}

		/// <summary>
		/// Uses the same one-element check as BindFirstArgument but binds under Val. The third and
		/// fourth binders reuse Val; each apply call runs only one binder and adjoins only that
		/// binder's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			return newframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSecondArgument(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Copies the temporary Val binding into IsTranslatingPropWithImplements.
			return env.setVariable(MigrationSymbols.IsTranslatingPropWithImplements, env.lookupVariable(MigrationSymbols.Val));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			return newframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreThirdArgument(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Copies the temporary Val binding into IsFullInterfaces.
			return env.setVariable(MigrationSymbols.IsFullInterfaces, env.lookupVariable(MigrationSymbols.Val));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			return newframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreFourthArgument(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Copies the temporary Val binding into IsTranslatingInterface.
			return env.setVariable(MigrationSymbols.IsTranslatingInterface, env.lookupVariable(MigrationSymbols.Val));
		}

		/// <summary>
		/// Selects which binder and store pair apply runs. The values 0 to 3 have cases; any other
		/// value matches none.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// cid becomes closureid, and env goes to the base ClosureAtom, whose env apply extends.
		/// </summary>
		public BindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{

			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;

			// Ids count down against the pair names, so id 3 runs the first pair and id 0 the
			// fourth.
			switch (closureid)
			{
			case 3:
				newframe = BindFirstArgument(args, env, globals);

				if ((newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Adjoins the head of the binder's result, cast to Frame, so the store step
					// can resolve the temporary symbol without it being bound in env itself.
					result = StoreFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
				}
				break;
			case 2:
				newframe = BindSecondArgument(args, env, globals);

				if ((newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = StoreSecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
				}
				break;
			case 1:
				newframe = BindThirdArgument(args, env, globals);

				if ((newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = StoreThirdArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
				}
				break;
			case 0:
				newframe = BindFourthArgument(args, env, globals);

				if ((newframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = StoreFourthArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
				}
				break;
			}
			// Reached when the binder rejected args. The outcome then depends on exp: the
			// CallXOperator symbol, compared by reference, yields the empty stream. Any other
			// SymbolAtom is returned unchanged, and every other form throws
			// OutOfTheLanguageException.
			if ((newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps closureid, so the copy dispatches to the same pair while closing over the
			// given environment.
			return new BindingClosure(closureid, env, null);
		}
	}
}
