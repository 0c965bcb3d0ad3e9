/*
 * Exposes exported functions of the native RSObjects.dll to Kablok scripts, with one
 * NativeClosureAtom subclass per entry point. Each class declares its entry point with DllImport
 * and checks in checkParameters that the argument list holds exactly as many elements as the
 * native signature takes. Its apply walks the argument Compound with car and cdr, unwrapping each
 * element as an int or a String through ImportUtils. Classes whose native call returns a value
 * wrap it back into a Flowable with ImportUtils.wrapObject, and those whose native call returns
 * void give Compound.nil. No class keeps fields or state between calls, and every apply runs the
 * parameter check itself before touching the list.
 */
using System;
using System.Runtime.InteropServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures3
{
    /// <summary>
    /// Passes two script integers to the native Kab56 and yields nil; like every closure here it
    /// declares no fields of its own, so serialization adds nothing beyond the base class.
    /// </summary>
    [Serializable]
	public class SetIntPair : NativeClosureAtom
	{
        /// <summary>
        /// CharSet.Ansi affects only String parameters and returns, so with two ints it changes
        /// nothing here; EntryPoint must match the export name in the DLL exactly or the first call
        /// fails to bind.
        /// </summary>
        [DllImport("RSObjects.dll", EntryPoint="Kab56", CharSet=CharSet.Ansi)]
        public static extern void Kab56 (int handle, int value);
        public override void checkParameters(Compound comp)
        {
            // Length() counts the list's elements, so any count other than two, including an empty
            // list, throws before any native call is made.
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            // The check runs first because the car/cdr walk below assumes a second element is
            // present.
            checkParameters(args);
            // args.car is the first script argument and args.cdr.car the second, so a call with
            // arguments 7 and 42 passes handle 7 and value 42; each element is unwrapped as int
            // with no type check in this method.
            Kab56(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car));
            // Kab56 returns void, so the script receives nil as the call's result.
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetStringByIndex : NativeClosureAtom
	{
        /// <summary>
        /// With CharSet.Ansi the returned native char* is read as an ANSI string and copied by the
        /// marshaller into a managed String.
        /// </summary>
        [DllImport("RSObjects.dll", EntryPoint="Kab54", CharSet=CharSet.Ansi)]
        public static extern String Kab54 (int index);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // The index is the only argument; the String from Kab54 comes back to the script
            // wrapped by wrapObject.
            return ImportUtils.wrapObject(Kab54(ImportUtils.unWrapAsInt((Flowable)args.car)));
        }
	}
    [Serializable]
	public class SetStringByIndex : NativeClosureAtom
	{
        /// <summary>
        /// The String value parameter is marshalled as a null-terminated ANSI copy that lives only
        /// for the duration of the call.
        /// </summary>
        [DllImport("RSObjects.dll", EntryPoint="Kab53", CharSet=CharSet.Ansi)]
        public static extern void Kab53 (int index, String value);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // The first element is unwrapped as int and the second as String, matching the order
            // of Kab53's parameters; swapping them in a script hands the wrong kind of value to
            // the unwrap calls.
            Kab53(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetStringByHandle : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab51", CharSet=CharSet.Ansi)]
        public static extern String Kab51 (int handle);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Same shape as GetStringByIndex: one int in, one wrapped String out, differing only
            // in the entry point called.
            return ImportUtils.wrapObject(Kab51(ImportUtils.unWrapAsInt((Flowable)args.car)));
        }
	}
    [Serializable]
	public class SetStringByHandle : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab50", CharSet=CharSet.Ansi)]
        public static extern void Kab50 (int handle, String value);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Handle first as int, value second as String, passed to Kab50 in that order.
            Kab50(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetStringByCode : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab48", CharSet=CharSet.Ansi)]
        public static extern String Kab48 (int code);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // One int argument, read from args.car, and a wrapped String result from Kab48.
            return ImportUtils.wrapObject(Kab48(ImportUtils.unWrapAsInt((Flowable)args.car)));
        }
	}
    [Serializable]
	public class SetStringByCode : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab47", CharSet=CharSet.Ansi)]
        public static extern void Kab47 (int code, String value);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Code first as int, value second as String; the result is nil because Kab47 returns
            // void.
            Kab47(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class SetRecordFields : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab45", CharSet=CharSet.Ansi)]
        public static extern void Kab45 (int handle, int index, String field1, String field2, String field3);
        public override void checkParameters(Compound comp)
        {
            // Five elements are required: two ints followed by three strings, in the order Kab45
            // takes them.
            if (comp.Length() != 5)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // For a script list (h i a b c), car is h, cdr.car is i, cdr.cdr.car is a,
            // cdr.cdr.cdr.car is b and cdr.cdr.cdr.cdr.car is c; h and i go in as ints, a, b and c
            // as ANSI strings.
            Kab45(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class SetRecordValues : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab40", CharSet=CharSet.Ansi)]
        public static extern void Kab40 (int handle, int index, String value1, String value2, String value3);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 5)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Uses the same five-element layout and cdr walk as SetRecordFields and differs only
            // in calling Kab40.
            Kab40(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetStringByPair : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab35", CharSet=CharSet.Ansi)]
        public static extern String Kab35 (int handle, int index);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Both arguments are ints, taken in list order; the String from Kab35 is wrapped for
            // the script.
            return ImportUtils.wrapObject(Kab35(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car)));
        }
	}
    [Serializable]
	public class GetIntByIndex : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab31", CharSet=CharSet.Ansi)]
        public static extern int Kab31 (int index);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // The int result of Kab31 is handed to wrapObject, which turns it into a script value.
            return ImportUtils.wrapObject(Kab31(ImportUtils.unWrapAsInt((Flowable)args.car)));
        }
	}
    [Serializable]
	public class GetIntByName : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab29", CharSet=CharSet.Ansi)]
        public static extern int Kab29 (int handle, String name);
        public override void checkParameters(Compound comp)
        {
            // Two elements are needed: an int handle and a String name.
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // The handle comes first as an int and the name second as a String marshalled to ANSI
            // for the call.
            return ImportUtils.wrapObject(Kab29(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car)));
        }
	}
    [Serializable]
	public class GetIntByHandle : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab27", CharSet=CharSet.Ansi)]
        public static extern int Kab27 (int handle);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // One int in, one wrapped int out from Kab27.
            return ImportUtils.wrapObject(Kab27(ImportUtils.unWrapAsInt((Flowable)args.car)));
        }
	}
    [Serializable]
	public class CloseHandle : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab26", CharSet=CharSet.Ansi)]
        public static extern void Kab26 (int handle);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // The single int argument goes to Kab26, and the script receives nil since nothing is
            // returned.
            Kab26(ImportUtils.unWrapAsInt((Flowable)args.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetIntPair : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab25", CharSet=CharSet.Ansi)]
        public static extern int Kab25 (int handle, int index);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Two ints in, one wrapped int out, with the same argument order as SetIntPair.
            return ImportUtils.wrapObject(Kab25(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car)));
        }
	}
    [Serializable]
	public class SetStringByKey : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab22", CharSet=CharSet.Ansi)]
        public static extern void Kab22 (int key, String value);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Key first as int, value second as String; the result is nil since Kab22 returns
            // void.
            Kab22(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetIntByKey : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab20", CharSet=CharSet.Ansi)]
        public static extern int Kab20 (int handle, String key);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Mirrors GetIntByName's layout, an int handle then a String key, but calls Kab20.
            return ImportUtils.wrapObject(Kab20(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car)));
        }
	}
    [Serializable]
	public class SetIntPairByIndex : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab18", CharSet=CharSet.Ansi)]
        public static extern void Kab18 (int index, int value);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Same layout as SetIntPair, first int then second int, but calls Kab18.
            Kab18(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car));
            return Compound.nil;
        }
	}
    [Serializable]
	public class GetIntFromPair : NativeClosureAtom
	{
        [DllImport("RSObjects.dll", EntryPoint="Kab16", CharSet=CharSet.Ansi)]
        public static extern int Kab16 (int handle, int index);
        public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
                throw new UnknownErrorException("Invalid number of parameters for the native method");
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            checkParameters(args);
            // Same layout as GetIntPair, two ints in and a wrapped int out, but calls Kab16.
            return ImportUtils.wrapObject(Kab16(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.car)));
        }
	}
}
