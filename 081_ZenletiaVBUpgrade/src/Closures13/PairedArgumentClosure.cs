/*
 * Implements a closure whose apply picks one of four BindFrame/ApplyOperands pairs by the
 * closureid given at construction, from 0 to 3. Each BindFrame accepts an argument list only when
 * it holds exactly one element, and binds that element in a fresh frame. The matching
 * ApplyOperands runs in the environment extended by that frame. There it looks up a variable and
 * applies it to a one-element argument list that is kept in a static ClosureCache field. When
 * binding fails, apply falls back on its exp parameter: one particular symbol yields the empty
 * stream, any other symbol is returned as is, and any other value throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using KS = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using FADA = System.Collections.Generic.IEnumerable<Zenletia.Kablok.Runtime.evaluator.environments.Frame>;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	[Serializable]
	public class PairedArgumentClosure : ClosureAtom
	{

		/// <summary>
		/// Succeeds only when exp is a list of exactly one element. For (a) it returns a frame with
		/// a single binding whose value is a. For () or (a b) the condition fails and the empty
		/// stream is returned, which apply treats as a failed match. env and globals are not used.
		/// </summary>
		public Flowable BindFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Runs in the environment that apply builds by adjoining the bound frame to the closure's
		/// own environment; the result of the inner apply becomes this closure's result.
		/// </summary>
		public Flowable ApplyOperands3(Environment env, Globals globals)
		{
			var function = env.lookupVariable(ClosureSymbols.m238708);
	
			Compound arguments;
			// The argument list is built on first use and stored in a static field, so every later
			// call of this branch, from any instance, passes the same Compound instance.
			if (ClosureCache.z1239173 != null)
				arguments = ClosureCache.z1239173;
			else
			{
				arguments = new Compound((Sexp) ClosureCache.m239172, (Compound) Compound.nil);
				ClosureCache.z1239173 = arguments;
			}
			return function.apply(arguments, null, globals);
		}

		/// <summary>
		/// Same one-element match as BindFrame3, used when closureid is 2.
		/// </summary>
		public Flowable BindFrame2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Same as ApplyOperands3, but with its own cache fields, so each id keeps its own argument
		/// list.
		/// </summary>
		public Flowable ApplyOperands2(Environment env, Globals globals)
		{
			var function = env.lookupVariable(ClosureSymbols.m238708);
	
			Compound arguments;
			if (ClosureCache.z1239165 != null)
				arguments = ClosureCache.z1239165;
			else
			{
				arguments = new Compound((Sexp) ClosureCache.m239164, (Compound) Compound.nil);
				ClosureCache.z1239165 = arguments;
			}
			return function.apply(arguments, null, globals);
		}

		public Flowable BindFrame1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}

		public Flowable ApplyOperands1(Environment env, Globals globals)
		{
			var function = env.lookupVariable(ClosureSymbols.m238708);
	
			Compound arguments;
			if (ClosureCache.z1239159 != null)
				arguments = ClosureCache.z1239159;
			else
			{
				arguments = new Compound((Sexp) ClosureCache.m239158, (Compound) Compound.nil);
				ClosureCache.z1239159 = arguments;
			}
			return function.apply(arguments, null, globals);
		}

		public Flowable BindFrame0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}

		public Flowable ApplyOperands0(Environment env, Globals globals)
		{
			var function = env.lookupVariable(ClosureSymbols.m238708);
	
			Compound arguments;
			if (ClosureCache.z1239153 != null)
				arguments = ClosureCache.z1239153;
			else
			{
				arguments = new Compound((Sexp) ClosureCache.m239152, (Compound) Compound.nil);
				ClosureCache.z1239153 = arguments;
			}
			return function.apply(arguments, null, globals);
		}

		/// <summary>
		/// Values outside 0 to 3 match no case in apply.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only env goes to the base class.
		/// </summary>
		public PairedArgumentClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The switch binds and applies for the selected id; the code after it handles a failed
		/// match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			

			bool check;
			switch (closureid)
			{
				case 3:
					bindings = BindFrame3(args, env, globals);
					// A reference comparison with the shared empty stream marks a failed match.
					check = ((object) bindings == (object) KStream.theEmptyStream);
					if (!check)
					{
						result = ApplyOperands3(env.adjoin((Frame) bindings.getHead()), globals);
					};
					break;
				case 2:
					bindings = BindFrame2(args, env, globals);
					check = ((object) bindings == (object) KStream.theEmptyStream);
					if (!check)
					{
						result = ApplyOperands2(env.adjoin((Frame) bindings.getHead()), globals);
					};
					break;
				case 1:
					bindings = BindFrame1(args, env, globals);
					check = ((object) bindings == (object) KStream.theEmptyStream);
					if (!check)
					{
						result = ApplyOperands1(env.adjoin((Frame) bindings.getHead()), globals);
					};
					break;
				case 0:
					bindings = BindFrame0(args, env, globals);
					check = ((object) bindings == (object) KStream.theEmptyStream);
					if (!check)
					{
						result = ApplyOperands0(env.adjoin((Frame) bindings.getHead()), globals);
					};
					break;
				// An unknown id leaves bindings null, which is not the empty stream, so the
				// fallback below is skipped and apply returns null.
				default:
					break;
			}
			// Runs only after BindFrame rejected args, for example args = () or (x y).
			check = !(((object) bindings == (object) KStream.theEmptyStream));
			if (!check)
			{
				// When exp is this particular symbol, the result is the empty stream.
				check = !(((object) exp == (object) ClosureSymbols.z1238699));
				if (!check)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned unchanged; a non-symbol exp, including null,
					// throws.
					check = !(exp is SymbolAtom);
					if (!check)
					{
						result = exp;
					}
					else
						throw new OutOfTheLanguageException(exp);
				};
			};
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but is bound to the given environment; null globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairedArgumentClosure(closureid, env, null);
		}

	}

}
