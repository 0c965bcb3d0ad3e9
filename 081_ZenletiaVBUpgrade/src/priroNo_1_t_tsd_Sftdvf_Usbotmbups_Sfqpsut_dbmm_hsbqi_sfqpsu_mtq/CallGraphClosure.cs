/*
 * Implements a family of Kablok runtime closures that pass calls from evaluated expressions to a
 * native VBCallGraphProjectManager, with an integer id choosing the behaviour. apply binds the
 * argument list into a new frame, adjoins that frame to the closure's environment, and hands
 * control to an Evaluate method. Each Evaluate method first reads the head of the value bound to
 * m181522; when that head is FALSE it returns TRUE without any native call. Otherwise the m181520
 * binding must be a NativeTypedExpression. Its manager then receives StartVariable, StartControl
 * followed by SetControlArrayVariable, EndEntity or AddReference, with string and boolean
 * arguments unwrapped from the environment. When binding fails, apply handles exp itself instead.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade.Reports;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
	[Serializable]
	public class CallGraphClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Dispatch key for apply: 0 starts a variable, 1 handles a control-array variable, 2 ends
		/// an entity and 3 adds a reference. Any other value matches no case, so parameterSet and
		/// currentNode stay null and apply returns null.
		/// </summary>
		public int closureid = 0;

		//The only constructor
		public CallGraphClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// When the head of the m181522 value is FALSE the call is skipped and TRUE is returned, so
		/// the native manager is not touched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEndEntity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return ((env.lookupVariable(SymbolTable2.m181522).getHead() == Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(InvokeEndEntity(env, globals))); }

		/// <summary>
		/// Same m181522 guard as EvaluateEndEntity, going on to InvokeAddReference when the head is
		/// anything but FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAddReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return ((env.lookupVariable(SymbolTable2.m181522).getHead() == Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(InvokeAddReference(env, globals))); }

		/// <summary>
		/// PrepareControlArrayVariable calls this after m181588 has been replaced, so StartControl
		/// sees the converted value rather than the raw argument. A non-native m181520 raises
		/// UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStartControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(SymbolTable2.m181520) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression ? InvokeStartControl(env.lookupVariable(SymbolTable2.m181520), env, globals) : throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type"); }

		/// <summary>
		/// The manager is cast to VBCallGraphProjectManager and then to VBProjectManager to reach
		/// SetControlArrayVariable. m181592 is not bound by BindSingleArgument, so its value must
		/// already be reachable through env. m181588 holds the value already transformed in
		/// PrepareControlArrayVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSetControlArrayVariable(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ins, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { ((VBProjectManager)((Zenletia.VBUpgrade.Reports.VBCallGraphProjectManager)((NativeTypedExpression) ins).getNativeInstance())).SetControlArrayVariable(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181592)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181588))); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }

		/// <summary>
		/// Unwraps m181588 as a string for StartControl; the nil result carries no data back to the
		/// caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStartControl(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ins, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { ((Zenletia.VBUpgrade.Reports.VBCallGraphProjectManager)((NativeTypedExpression) ins).getNativeInstance()).StartControl(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181588))); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }

		/// <summary>
		/// Type check on the m181520 binding before InvokeSetControlArrayVariable casts it. This is
		/// reached only when the z1181595 test in PrepareControlArrayVariable does not give FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSetControlArrayValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(SymbolTable2.m181520) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression ? InvokeSetControlArrayVariable(env.lookupVariable(SymbolTable2.m181520), env, globals) : throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type"); }

		/// <summary>
		/// Takes nothing from env; the native instance arrives already type-checked as ins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndEntity2(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ins, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { ((Zenletia.VBUpgrade.Reports.VBCallGraphProjectManager)((NativeTypedExpression) ins).getNativeInstance()).EndEntity(); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }

		/// <summary>
		/// Entry point for closure id 0, after BindStartVariableName has bound m181580.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStartVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return ((env.lookupVariable(SymbolTable2.m181522).getHead() == Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(InvokeStartVariable(env, globals))); }

		/// <summary>
		/// Looks up m181520 twice, once for the type test and once to pass it on; a non-native
		/// value throws instead of returning.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStartVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(SymbolTable2.m181520) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression ? StartVariableOnNative(env.lookupVariable(SymbolTable2.m181520), env, globals) : throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type"); }

		/// <summary>
		/// The variable name comes from m181580, unwrapped as a string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartVariableOnNative(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ins, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { ((Zenletia.VBUpgrade.Reports.VBCallGraphProjectManager)((NativeTypedExpression) ins).getNativeInstance()).StartVariable(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181580))); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }

		/// <summary>
		/// Same type test as InvokeStartVariable, then EndEntity2 with the native instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEndEntity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(SymbolTable2.m181520) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression ? EndEntity2(env.lookupVariable(SymbolTable2.m181520), env, globals) : throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type"); }

		/// <summary>
		/// Unlike the other Invoke methods, this returns the manager's AddReference result wrapped
		/// by wrapNetObject instead of nil. The two strings come from z1181607 and m181608 and the
		/// flag from z1181609, all bound by BindReferenceArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAddReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(SymbolTable2.m181520) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression ? Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.Reports.VBCallGraphProjectManager)((NativeTypedExpression) env.lookupVariable(SymbolTable2.m181520)).getNativeInstance()).AddReference(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181607)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181608)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsBoolean(env.lookupVariable(SymbolTable2.z1181609)))) : throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type"); }

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReferenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame and keeps the frame returned by each addBinding, so the
			// three bindings accumulate in order.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fra = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a list of exactly three elements binds. For example, (a b c) binds z1181607 to
			// a, m181608 to b and z1181609 to c, while a two- or four-element list yields
			// theEmptyStream and apply falls back.
			if (exp.Length() == 3)
			{
				fra = fra.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1181607, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				fra = fra.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181608, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				fra = fra.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1181609, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fra;
			}
			else
			{
				// theEmptyStream is the failure marker that apply compares against after its
				// switch.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStartVariableName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fra = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument: a non-nil list with a nil tail. (x) binds m181580 to
			// x, while () or (x y) fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fra = fra.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181580, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fra;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fra = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-argument test as BindStartVariableName, but binds m181588, the value that
			// PrepareControlArrayVariable later replaces.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fra = fra.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181588, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fra;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSetControlArrayVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same m181522 guard as the other Evaluate methods, in long form.
			if (env.lookupVariable(SymbolTable2.m181522).getHead() == Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return PrepareControlArrayVariable(env, globals);
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrepareControlArrayVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Replaces m181588 with the result of applying the z1181589 value to a one-element
			// list holding its current value. forceAllSolutions is then called on what setVariable
			// returns, before the later steps read m181588.
			env.setVariable(SymbolTable2.m181588, env.lookupVariable(SymbolTable2.z1181589).apply(env.lookupVariable(SymbolTable2.m181588).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// StartControl runs before the z1181595 test. It therefore happens even when that test
			// later returns TRUE and SetControlArrayVariable is never called.
			EvaluateStartControl(env, globals).forceAllSolutions();
			// Applies z1181595 to the replaced value: a FALSE head ends with TRUE, and anything
			// else goes on to SetControlArrayVariable.
			return (env.lookupVariable(SymbolTable2.z1181595).apply(env.lookupVariable(SymbolTable2.m181588).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : EvaluateSetControlArrayValue(env, globals);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// currentNode is the result. parameterSet also serves as the binding outcome tested
			// after the switch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentNode  = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameterSet = null;

			switch (this.closureid)
			{
				case 0:
					{
						parameterSet = BindStartVariableName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), env, globals);
						// The bound frame is the head of parameterSet and is adjoined to the
						// closure's own env field, not to anything from the caller.
						if (parameterSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							currentNode = EvaluateStartVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameterSet.getHead()), globals);
						}
						break;
					}

				case 1:
					{
						parameterSet = BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), env, globals);
						if (parameterSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							currentNode = EvaluateSetControlArrayVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameterSet.getHead()), globals);
						}
						break;
					}

				case 2:
					{
						// Id 2 takes no arguments: only an empty list goes on, using the empty
						// PairFrame, and any argument sends apply to the fallback.
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							parameterSet = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							currentNode = EvaluateEndEntity(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameterSet.getHead()), globals);
						}
						else
						{
							parameterSet = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}

				case 3:
					{
						// Id 3 needs exactly three arguments, as checked in
						// BindReferenceArguments.
						parameterSet = BindReferenceArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), env, globals);
						if (parameterSet != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							currentNode = EvaluateAddReference(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameterSet.getHead()), globals);
						}
						break;
					}
			}
			// Entered only when a case's binding failed; a successful binding skips this and
			// returns the Evaluate result.
			if (parameterSet == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				//We cannot find a restriction that allow to avoid calling the default section, so if we enter in the last section that is the default that means that this closure should contain the exp as part of random AST, if not exp is just something wrong!
				if (exp == SymbolTable2.z1181511)
				{
					// exp equal to the z1181511 symbol maps to the empty stream.
					currentNode = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					currentNode = exp;
				}
				else
				{
					// A non-symbol exp is rejected with OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return currentNode;
		}

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid but binds to the given env. Passing null for globals has no
			// effect because the constructor does not use that argument.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq.CallGraphClosure(this.closureid, env, null);
		}
	}
}
