using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Translator.Tests
{
    /// <summary>The modules that 081's mainclass.mainmethod creates, initialized in its order in a fresh environment.</summary>
    public class ModuleInitTests
    {
        /// <summary>The FileBase classes that mainmethod creates, in the order of its body (read from its IL).</summary>
        private static List<Type> ModulesOfMainmethod()
        {
            var opcodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => (ushort)o.Value);
            MethodInfo main = typeof(Zenletia.VBUpgrade.mainclass).GetMethod("mainmethod");
            byte[] il = main.GetMethodBody().GetILAsByteArray();
            var modules = new List<Type>();
            for (int i = 0; i < il.Length;)
            {
                OpCode op = il[i] == 0xFE ? opcodes[(ushort)(0xFE00 | il[i + 1])] : opcodes[il[i]];
                i += op.Size;
                if (op == OpCodes.Newobj)
                {
                    Type t = main.Module.ResolveMethod(BitConverter.ToInt32(il, i)).DeclaringType;
                    if (typeof(FileBase).IsAssignableFrom(t)) modules.Add(t);
                }
                switch (op.OperandType)
                {
                    case OperandType.InlineNone: break;
                    case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: i += 1; break;
                    case OperandType.InlineVar: i += 2; break;
                    case OperandType.InlineI8: case OperandType.InlineR: i += 8; break;
                    case OperandType.InlineSwitch: i += 4 + 4 * BitConverter.ToInt32(il, i); break;
                    default: i += 4; break;
                }
            }
            return modules;
        }

        [Fact]
        public void ModulesInitializeInMainclassOrder()
        {
            List<Type> modules = ModulesOfMainmethod();
            Assert.NotEmpty(modules);
            var globals = new Globals();
            globals.reinitializeKablok();
            Environment env = globals.THE_USER_ENVIRONMENT;
            env.addBinding(new Binding(Zenletia.VBUpgrade.KnownSymbols.CommandLineArguments, new SegmentAtom(Compound.nil, Compound.nil)));
            foreach (Type module in modules)
            {
                object instance = Activator.CreateInstance(module);
                try
                {
                    module.GetMethod("initialize", new[] { typeof(Environment), typeof(Globals) }).Invoke(instance, new object[] { env, globals });
                }
                catch (TargetInvocationException e)
                {
                    throw new Exception(module.FullName + " failed to initialize", e.InnerException);
                }
            }
        }
    }
}
