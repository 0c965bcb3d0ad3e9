/*
 * Runs one of four bodies on the captured environment, chosen by closureid. Ids 3 and 1 need
 * exactly one argument: they bind it to Value in a fresh frame and copy it into IsPrintByrefEwi or
 * IsPtrparam. Ids 2 and 0 need no arguments: id 2 returns EmptyAtom and id 0 reads IsPtrparam
 * back. When the arguments do not fit the chosen body, apply falls back to the empty stream, the
 * expression itself or an exception, depending on the expression.
 */
using Zenletia.Kablok.Runtime;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	[Serializable]
	public class ArgumentBinderClosure : ClosureAtom
	{
		public Flowable BindPrintByrefValue(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// The test passes only for a one-element list: non-empty with a nil tail. For example,
			// (x) binds Value to x, while () or (x y) return the empty stream, which apply treats
			// as a failed match.
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ) )
			{
				result = result.addBinding(new Binding(MigrationSymbols.Value, (Flowable) exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SetPrintByrefEwi(Environment env, Globals globals)
		{
			// Value is found in the frame that apply adjoins from BindPrintByrefValue, so this
			// must run on that extended environment.
			return env.setVariable(MigrationSymbols.IsPrintByrefEwi, env.lookupVariable(MigrationSymbols.Value));
		}
		public Flowable GetEmptyAtom(Environment env, Globals globals)
		{
			return AtomTable.EmptyAtom;
		}
		public Flowable BindPtrparamValue(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ) )
			{
				result = result.addBinding(new Binding(MigrationSymbols.Value, (Flowable) exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SetIsPtrparam(Environment env, Globals globals)
		{
			return env.setVariable(MigrationSymbols.IsPtrparam, env.lookupVariable(MigrationSymbols.Value));
		}
		public Flowable GetIsPtrparam(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsPtrparam);
		}
		/// <summary>
		/// Selects the body in apply. An id outside 0–3 matches no case, so envextension stays
		/// null, the fallback is skipped and apply returns null.
		/// </summary>
		public int closureid = 0;
		public ArgumentBinderClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, envextension = null;
			switch ( closureid )
			{
				case 3:
				envextension = BindPrintByrefValue(args, env, globals);
				if ( envextension != KStream.theEmptyStream )
				{
					result = SetPrintByrefEwi(env.adjoin((Frame) envextension.getHead()), globals);
				}
				break;
				case 2:
				if ( args == Compound.nil )
				{
					// An empty frame marks a successful zero-argument match, so the fallback below
					// does not run.
					envextension = PairFrame.nil;
					result = GetEmptyAtom(env.adjoin((Frame) envextension.getHead()), globals);
				}
				else
				{
					envextension = KStream.theEmptyStream;
				}
				break;
				case 1:
				envextension = BindPtrparamValue(args, env, globals);
				if ( envextension != KStream.theEmptyStream )
				{
					result = SetIsPtrparam(env.adjoin((Frame) envextension.getHead()), globals);
				}
				break;
				case 0:
				if ( args == Compound.nil )
				{
					envextension = PairFrame.nil;
					result = GetIsPtrparam(env.adjoin((Frame) envextension.getHead()), globals);
				}
				else
				{
					envextension = KStream.theEmptyStream;
				}
				break;
			}
			// Runs only when the argument shape failed. CallxOperator gives the empty stream, any
			// other symbol is returned as is, and anything else throws.
			if ( envextension == KStream.theEmptyStream )
			{
				if ( exp == MigrationSymbols.CallxOperator )
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The constructor ignores globals, so passing null keeps the closure id and swaps only the
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArgumentBinderClosure(closureid, env, null);
		}
	}
}
