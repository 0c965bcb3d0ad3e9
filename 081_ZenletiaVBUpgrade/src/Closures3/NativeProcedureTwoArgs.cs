/*
 * Exposes three RSObjects.dll entry points to the interpreter as closure atoms. Each apply checks
 * the argument list's length, unwraps elements to int through ImportUtils and calls the native
 * function. Single-argument classes wrap the returned int; the two-argument class returns nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
using System.Runtime.InteropServices;
namespace Zenletia.VBUpgrade.Closures3
{
	
	
	[Serializable]
	public class NativeProcedureTwoArgs:NativeClosureAtom
	{
		/// <summary>
		/// With ExactSpelling false, the runtime may also try ANSI-suffixed export names when
		/// resolving Kab12.
		/// </summary>
		[DllImport("RSObjects.dll", CharSet=CharSet.Ansi, ExactSpelling=false, EntryPoint="Kab12")]
		public static extern   void Kab12(int first,int second);

		public override void  checkParameters(Compound comp)
		{
			// Exactly two list elements are required, so a one- or three-element call fails before
			// any native code runs.
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// Arguments are the list head (car) and the tail's head (cdr.car): the list (3 4)
			// calls Kab12(3, 4).
			Kab12(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car));
			// The native call returns nothing, so the empty list is the result.
			return Compound.nil;
		}
	}
	
	[Serializable]
	public class NativeIntFunction:NativeClosureAtom
	{
		[DllImport("RSObjects.dll", CharSet=CharSet.Ansi, ExactSpelling=false, EntryPoint="Kab8")]
		public static extern   int Kab8(int value);

		public override void  checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// For the list (5), Kab8 receives 5 and its int result is wrapped for the interpreter.
			return ImportUtils.wrapObject(NativeIntFunction.Kab8(ImportUtils.unWrapAsInt((Flowable)args.car)));
		}
	}
	
	[Serializable]
	public class NativeIntLookup:NativeClosureAtom
	{
		[DllImport("RSObjects.dll", CharSet=CharSet.Ansi, ExactSpelling=false, EntryPoint="Kab7")]
		public static extern   int Kab7(int value);

		public override void  checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(NativeIntLookup.Kab7(ImportUtils.unWrapAsInt((Flowable)args.car)));
		}
	}
}
