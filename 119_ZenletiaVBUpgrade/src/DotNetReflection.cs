/*
 * Resolves a type name against a fixed set of framework assemblies and produces a source
 * expression for a default value of a struct or enum. GetDefaultValueForEnumsOrStructs relies on
 * LoadType and returns an empty string for anything it cannot handle.
 */
using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Policy;
using System.Security;
using System.ComponentModel.Design;

namespace Zenletia.VBUpgrade
{
    public class DotNetReflection
    {
        static Assembly[] assemblies = new Assembly[]
            {
                typeof(System.Data.Constraint).Assembly,
                typeof(System.Drawing.Bitmap).Assembly,
                typeof(System.Windows.Forms.Form).Assembly,
                typeof(System.Type).Assembly,
                typeof(CommandID).Assembly
            };

        /// <summary>
        /// Expects a full type name such as System.Drawing.Point and returns the first assembly's
        /// match. Assembly.GetType returns null for unknown names, so null comes back when no
        /// assembly knows the type or the name is empty.
        /// </summary>
        public static System.Type LoadType(string typeName)
        {
            Type type = null;
            int i = 0;
            if (typeName.Length > 0)
            {
                while (type == null && i < assemblies.Length)
                {
                    type = assemblies[i++].GetType(typeName);
                }
            }
            return type;
        }

        public static string GetDefaultValueForEnumsOrStructs(string typeName)
        {
            Type t = LoadType(typeName);
            string defaultValue = "";
            if (t != null)
            {
                // Non-primitive value types are structs and enums. A public field named Empty
                // wins, so System.Drawing.Point gives System.Drawing.Point.Empty. Otherwise the
                // first public static field that GetFields reports is used, which for an enum is
                // one of its members.
                if (t.IsValueType && !t.IsPrimitive)
                {
                    //enumerate the default value
                    if (t.GetField("Empty") != null)
                    {
                        defaultValue = typeName + ".Empty";
                    }
                    else
                    {
                        FieldInfo[] fs = t.GetFields();
                        int j = 0;
                        while (j<fs.Length && (!fs[j].IsPublic || !fs[j].IsStatic))
                        {
                            j++;
                        }
                        if (j < fs.Length)
                        {
                            defaultValue = typeName + "." + fs[j].Name;
                        }
                    }
                }

            }
            return defaultValue;
        }

        
    }
}
