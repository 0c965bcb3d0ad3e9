/*
 * Provides four small evaluator closures, again selected by closureid in apply. 0 tests an
 * instance and, if the test yields FALSE, applies the method-param-info function to it; 1 looks up
 * an object by complete name; 2 looks up type info by complete name; 3 combines two integers with
 * Utils.BitWiseAnd. For each case, apply first calls a Bind method that checks the argument count
 * and puts the arguments into a new frame under fixed symbols. The matching body then reads those
 * same symbols back from the extended environment. When the count is wrong, Bind returns the empty
 * stream and the fallback at the end of apply decides the result.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
	[Serializable]
	public class TypeLibLookupClosure : ClosureAtom
	{
		#region Procedure Bodys

		/// <summary>
		/// Accepts exactly two arguments: the first is bound to SymbolA and the second to SymbolB.
		/// For example, (x y) gives A=x and B=y, while one or three arguments give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frm = PairFrame.nil;
			if(exp.Length() == 2)
			{
				frm = frm.addBinding(new Binding((SymbolNames.SymbolA), (Flowable)exp.car));
				exp = exp.cdr;

				frm = frm.addBinding(new Binding((SymbolNames.SymbolB), (Flowable)exp.car));
				exp = exp.cdr;
				return frm;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads SymbolA and SymbolB bound by BindPairArguments, converts both with unWrapAsInt and
		/// wraps the Utils.BitWiseAnd result in an IntegerAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBitwiseAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new IntegerAtom(Utils.BitWiseAnd(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt(env.lookupVariable((SymbolNames.SymbolA))), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt(env.lookupVariable((SymbolNames.SymbolB)))));
		}

		/// <summary>
		/// Accepts exactly one argument, bound to SymbolNames.Key. An empty list fails the first
		/// test, and a two-element list fails the cdr test. Either way the result is the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frm = PairFrame.nil;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frm = frm.addBinding(new Binding((SymbolNames.Key), (Flowable)exp.car));
				return frm;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the function bound to WrapVbsldVbtypeinfo to the looked-up type info.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGetTypeInfoFromName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable((SymbolNames.WrapVbsldVbtypeinfo)).apply(FetchTypeInfoFromName(env, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Reads the Key binding made by BindNameArgument, so case 2 depends on that pairing. The
		/// binding is converted with unWrapAsString and passed as the complete name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchTypeInfoFromName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetTypeInfoFromCompleteName(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable((SymbolNames.Key)))));
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		/// <summary>
		/// Same one-argument rule as BindNameArgument, but the value is bound to SymbolNames.Name,
		/// which FetchObjectFromName reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeNameArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frm = PairFrame.nil;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frm = frm.addBinding(new Binding((SymbolNames.Name), (Flowable)exp.car));
				return frm;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGetObjectFromName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The object found by name is passed through the function bound to WrapVbsldCobject
			// before it is returned.
			return env.lookupVariable((SymbolNames.WrapVbsldCobject)).apply(FetchObjectFromName(env, globals).crossCons(Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchObjectFromName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetObjectFromCompleteName(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable((SymbolNames.Name)))));
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		/// <summary>
		/// One-argument binder for case 0; it stores the value under TheInstance for
		/// EvaluateConditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frm = PairFrame.nil;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frm = frm.addBinding(new Binding((SymbolNames.TheInstance), (Flowable)exp.car));
				return frm;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the function bound to SymbolNames.Null to the instance and compares the head of
		/// its result with Globals.FALSE by reference. Only on FALSE does it apply the
		/// VbsldCmethodparaminfo function to the same instance. Any other outcome returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable((SymbolNames.Null)).apply(env.lookupVariable((SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable((SymbolNames.VbsldCmethodparaminfo)).apply(env.lookupVariable((SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals) : Compound.nil;
		}

		#endregion

		/// <summary>
		/// Picks both the binder and the body in apply. Values other than 0 to 3 leave currframe
		/// null, so neither the body nor the fallback runs and null is returned.
		/// </summary>
		public int closureid = 0;
		public TypeLibLookupClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		#region apply

		/// <summary>
		/// The binder's result doubles as the success flag. A Frame means the argument count
		/// matched and its head is adjoined to the captured env. The empty stream means no match
		/// and sends the call to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable currframe = null;
			switch(this.closureid)
			{
				case 0:
					currframe = BindSingleArgument(args, env, globals);
					if(currframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateConditional(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 1:
					currframe = BindTypeNameArgument(args, env, globals);
					if(currframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = InvokeGetObjectFromName(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 2:
					currframe = BindNameArgument(args, env, globals);
					if(currframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = InvokeGetTypeInfoFromName(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 3:
					currframe = BindPairArguments(args, env, globals);
					if(currframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateBitwiseAnd(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
			}
			// Same fallback as in the other closure. The Callxoperator symbol yields the empty
			// stream, any other symbol is returned as is, and anything else throws
			// OutOfTheLanguageException.
			if(currframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolNames.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		#endregion

		#region getCopy

		/// <summary>
		/// The copy keeps the same closureid and uses the new environment. globals is dropped, and
		/// the constructor ignores it anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TypeLibLookupClosure(this.closureid, env, null);
		}

		#endregion

	}

}
