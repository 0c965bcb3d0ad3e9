/*
 * Loads a .NET assembly from a path and turns its public types into a COM type-library metadata
 * model, which is then written to disk as a UTF-8 XML file. ExtractXMLData is the entry point.
 * Each exported enum becomes an enum entry. Every other exported type with a base type becomes two
 * entries: an interface named with a leading underscore, and a coclass that refers to that
 * interface by name. Member types are resolved through one shared name table into variant type
 * names. Each type gets a kind of "vartype", "record" or "enum", and arrays become VT_ARRAY with a
 * separately resolved item type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using COMLibraryMetadataXML;
using System.IO;

namespace Miberia.VBUC.DLLExtractor
{
    public class DLLExtractor
    {
        /// <summary>
        /// Shared by every type-resolving helper below; it is created once per extractor and only
        /// ever read.
        /// </summary>
        private VarDictionary typeDictionary = new VarDictionary();

        /// <summary>
        /// Builds the member list for one exported type under the name "_" plus the type name, e.g.
        /// class Widget gives _Widget, matching the InterfaceLibrary that newElementCoclass sets.
        /// GetMembers returns public members, inherited ones included, so property accessors such
        /// as get_Count also arrive as methods. Constructors, events and nested types match none of
        /// the three checks and are dropped.
        /// </summary>
        private ElementInterface newElementInterface(Type pType)
        {
            ElementInterface vElementInterface = new ElementInterface();
            vElementInterface.Name = "_" + pType.Name;
            vElementInterface.LibraryName = pType.Namespace;

            foreach (MemberInfo vMember in pType.GetMembers())
            {
                if (vMember.MemberType == MemberTypes.Method)
                {
                    vElementInterface.Members.Methods.Add(newElementMethod(vMember));
                }
                if (vMember.MemberType == MemberTypes.Field)
                {
                    FieldInfo d = pType.GetField(vMember.Name);
                    vElementInterface.Members.Fields.Add(newField(vMember));
                }
                if (vMember.MemberType == MemberTypes.Property)
                {
                    vElementInterface.Members.Properties.Add(newProperty(vMember));
                }
            }

            return vElementInterface;
        }
        private ElementField newField(MemberInfo pField)
        {
            ElementField vElementField = new ElementField();
            vElementField.Name = pField.Name;
            // newElementType casts its argument to FieldInfo, so only field members may be passed
            // here.
            vElementField.Type = newElementType(pField);
            return vElementField;
        }

        private ElementProperty newProperty(MemberInfo pProperty)
        {
            ElementProperty vElementProperty = new ElementProperty();
            PropertyInfo vPropertyInfo = (PropertyInfo)pProperty;
            vElementProperty.Name = pProperty.Name;
            vElementProperty.Type = newPropertyType(vPropertyInfo);

            // Only indexers have index parameters; their parameter list is copied from the getter
            // named get_Item, so an indexer without such a getter gets an empty list.
            ParameterInfo[] vPropertyInfoParams = vPropertyInfo.GetIndexParameters();
            if (vPropertyInfoParams.Length > 0)
            {
                foreach (MethodInfo pMethodInfo in vPropertyInfo.GetAccessors())
                {
                    if (pMethodInfo.Name == "get_Item")
                    {
                        foreach (ParameterInfo pParamInfo in pMethodInfo.GetParameters())
                        {
                            vElementProperty.Parameters.Add(newElementMethodParameter(pParamInfo));
                        }
                    }
                }
            }
            return vElementProperty;
        }

        /// <summary>
        /// Decides the kind first, because it controls Library: empty for "vartype", otherwise the
        /// full name of the type being reflected. For example, a field of type Int32[] has no table
        /// entry under "Int32[]", so it becomes VT_ARRAY with an item type of VT_INT.
        /// </summary>
        private ElementType newElementType(MemberInfo pProperty)
        {
            ElementType vElementType = new ElementType();
            FieldInfo vFieldInfo = (FieldInfo)pProperty;
            string vElementTypeName = "";

            vElementType.Kind = newElementTypeKind(vFieldInfo);
            vElementType.Library = "";
            if (vElementType.Kind != "vartype")
                vElementType.Library = vFieldInfo.ReflectedType.FullName;

            // Looks up the short type name, e.g. a String field gets VT_BSTR; unknown non-array
            // types keep their own name, such as Point.
            if (typeDictionary.varDictionary.TryGetValue(vFieldInfo.FieldType.Name, out vElementTypeName))
            {
                vElementType.Name = vElementTypeName;
            }
            else
            {
                if (vFieldInfo.FieldType.IsArray)
                {
                    vElementType.Name = "VT_ARRAY";
                    vElementType.ArrayItemType = newElementArrayType(vFieldInfo);

                }
                else
                {
                    vElementType.Name = vFieldInfo.FieldType.Name;
                }
            }
            return vElementType;
        }
        /// <summary>
        /// Resolves the element type of an array field. A Point[] field gives kind "record", name
        /// Point, and a Library equal to the reflected class's full name rather than the full name
        /// of Point.
        /// </summary>
        private ElementType newElementArrayType(FieldInfo pType)
        {
            ElementType vElementType = new ElementType();
            string vElementTypeName = "";

            vElementType.Kind = newElementArrayTypeKind(pType.FieldType.GetElementType().Name);
            vElementType.Library = "";
            if (vElementType.Kind != "vartype")
                vElementType.Library = pType.ReflectedType.FullName;

            if (typeDictionary.varDictionary.TryGetValue(pType.FieldType.GetElementType().Name, out vElementTypeName))
            {
                vElementType.Name = vElementTypeName;
            }
            else
            {
                vElementType.Name = pType.FieldType.GetElementType().Name;
            }

            return vElementType;
        }
        /// <summary>
        /// Returns "vartype" only when the element name is a table key. Every other element type,
        /// enums included, is a "record".
        /// </summary>
        private string newElementArrayTypeKind(string pKind)
        {
            string vKindVartype;
            typeDictionary.varDictionary.TryGetValue(pKind, out vKindVartype);
            if (vKindVartype != null)
                return "vartype";
            else
                return "record";
        }

        /// <summary>
        /// Works like newElementType, but for a non-vartype the Library is the property type's own
        /// full name.
        /// </summary>
        private ElementType newPropertyType(PropertyInfo pProperty)
        {
            ElementType vElementType = new ElementType();
            string vElementTypeName = "";

            vElementType.Kind = newPropertyTypeKind(pProperty);
            vElementType.Library = "";
            if (vElementType.Kind != "vartype")
                vElementType.Library = pProperty.PropertyType.FullName;

            if (typeDictionary.varDictionary.TryGetValue(pProperty.PropertyType.Name, out vElementTypeName))
            {
                vElementType.Name = vElementTypeName;
            }
            else
            {
                if (pProperty.PropertyType.IsArray)
                {
                    vElementType.Name = "VT_ARRAY";
                    // Without a getter, the array type is read from the setter's last parameter,
                    // because that is the value parameter; any indexer parameters come before it.
                    vElementType.ArrayItemType = newParameterArrayType(pProperty.GetGetMethod() != null ? pProperty.GetGetMethod().ReturnParameter : pProperty.GetSetMethod().GetParameters()[pProperty.GetSetMethod().GetParameters().Length - 1]);
                }
                else
                {
                    vElementType.Name = pProperty.PropertyType.Name;
                }
            }
            return vElementType;
        }
        /// <summary>
        /// Checks run in order: the property type name in the table, then arrays, then the name of
        /// the declaring class.
        /// </summary>
        private string newPropertyTypeKind(PropertyInfo pProperty)
        {
            string vKindVartype = null;
            try
            {
                // A failed lookup, or an exception from it, falls through to the checks below.
                typeDictionary.varDictionary.TryGetValue(pProperty.PropertyType.Name, out vKindVartype);
                if (vKindVartype != null)
                    return "vartype";
            }
            catch
            {
            }

            // Array properties count as "vartype", whether or not they have a public getter.
            if (pProperty.PropertyType.IsArray)
                return "vartype";



            // This tests the class that declares the property, not the property's type. Any
            // property declared on a class named like a table key, such as Color, is therefore
            // classed as "vartype".
            if (typeDictionary.varDictionary.TryGetValue(pProperty.DeclaringType.Name, out vKindVartype))
                return "vartype";

            if (pProperty.ReflectedType.BaseType.FullName == "System.Object")
                return "record";

            return "record";
        }
        /// <summary>
        /// Field kinds are decided like property kinds, but the table is tried first with the full
        /// type name.
        /// </summary>
        private string newElementTypeKind(FieldInfo pProperty)
        {
            string vKindVartype = null;

            // FullName can be null, for example for generic type parameters, and a null key makes
            // TryGetValue throw. The empty catch lets such fields continue to the name-based
            // checks.
            try
            {
                typeDictionary.varDictionary.TryGetValue(pProperty.FieldType.FullName, out vKindVartype);
                if (vKindVartype != null)
                    return "vartype";
            }
            catch
            {
            }

            if (pProperty.FieldType.IsArray)
                return "vartype";

            // Most table keys are short names, so System.Int32 is only found here, under Int32.
            if (typeDictionary.varDictionary.TryGetValue(pProperty.FieldType.Name, out vKindVartype))
                return "vartype";

            if (pProperty.FieldType.BaseType != null && pProperty.FieldType.BaseType.FullName == "System.Object")
                return "record";
            return "record";
        }

        /// <summary>
        /// Parameters are added in declaration order, then the return type comes from
        /// ReturnParameter. A void method gets kind "record" with name Void and Library
        /// System.Void, because Void is not a table key and derives from System.ValueType.
        /// </summary>
        private ElementMethod newElementMethod(MemberInfo pMember)
        {
            ElementMethod vElementMethod = new ElementMethod();
            MethodInfo vMethod = (MethodInfo)pMember;
            vElementMethod.Name = pMember.Name;

            foreach (ParameterInfo pParameter in ((MethodInfo)pMember).GetParameters())
            {
                vElementMethod.Parameters.Add(newElementMethodParameter(pParameter));
            }
            vElementMethod.Type = newParameterType(vMethod.ReturnParameter);
            return vElementMethod;
        }
        private ElementParameter newElementMethodParameter(ParameterInfo pParameter)
        {
            ElementParameter vElementParameter = new ElementParameter();
            vElementParameter.Name = pParameter.Name;
            vElementParameter.IsOptional = pParameter.IsOptional;

            vElementParameter.Type = newParameterType(pParameter);
            vElementParameter.Flags = newParameterFlags(pParameter);
            return vElementParameter;
        }

        /// <summary>
        /// For a "vartype", Library is left unset; for a record or enum, it is the parameter type's
        /// full name.
        /// </summary>
        private ElementType newParameterType(ParameterInfo pParameter)
        {
            ElementType vElementType = new ElementType();
            string vParameterTypeName;

            vElementType.Kind = newParameterTypeKind(pParameter);
            if (vElementType.Kind == "vartype")
            {
                if (pParameter.ParameterType.IsArray)
                {
                    vElementType.Name = "VT_ARRAY";
                    vElementType.ArrayItemType = newParameterArrayType(pParameter);
                }
                else
                {
                    // By-reference parameter types carry a trailing '&', e.g. Int32&; splitting on
                    // it gives Int32, which maps to VT_INT.
                    string firstparamtn = pParameter.ParameterType.Name.Split('&')[0];
                    // A non-array "vartype" can only come from a table hit on this same split
                    // name, so the lookup always finds a value here.
                    typeDictionary.varDictionary.TryGetValue(firstparamtn, out vParameterTypeName);
                    vElementType.Name = vParameterTypeName;
                }
            }
            else
            {
                // A record or enum keeps its short name, e.g. an enum Shade in namespace Lib gives
                // Name Shade and Library Lib.Shade.
                vElementType.Name = pParameter.ParameterType.Name;
                vElementType.Library = pParameter.ParameterType.FullName;
            }
            return vElementType;
        }
        /// <summary>
        /// Also used by newPropertyType. For a record element, Library is the element type's full
        /// name.
        /// </summary>
        private ElementType newParameterArrayType(ParameterInfo pType)
        {
            ElementType vElementType = new ElementType();
            string vElementTypeName = "";

            vElementType.Kind = newElementArrayTypeKind(pType.ParameterType.GetElementType().Name);
            vElementType.Library = "";
            if (vElementType.Kind != "vartype")
                vElementType.Library = pType.ParameterType.GetElementType().FullName;

            if (typeDictionary.varDictionary.TryGetValue(pType.ParameterType.GetElementType().Name, out vElementTypeName))
            {
                vElementType.Name = vElementTypeName;
            }
            else
            {
                vElementType.Name = pType.ParameterType.GetElementType().Name;
            }

            return vElementType;
        }
        /// <summary>
        /// Order matters: a table hit wins before the array check, and only types with neither
        /// reach the base-type checks.
        /// </summary>
        private string newParameterTypeKind(ParameterInfo pParameter)
        {
            string vKindVartype;

            string pmname = pParameter.ParameterType.Name.Split('&')[0];
            if (typeDictionary.varDictionary.TryGetValue(pmname, out vKindVartype))
                return "vartype";

            if (pParameter.ParameterType.IsArray)
                return "vartype";

            // BaseType is null for interfaces and for System.Object itself; both cases end as
            // "record".
            if (pParameter.ParameterType.BaseType != null)
            {

                if (pParameter.ParameterType.BaseType.FullName == "System.Object")
                    return "record";
                else
                {
                    // An enumeration parameter is recognised by its base type System.Enum.
                    if (pParameter.ParameterType.BaseType.FullName == "System.Enum")
                        return "enum";

                    return "record";
                }
            }
            else
            {
                if (pParameter.ParameterType.FullName == "System.Object")
                    return "record";

                return "record";
            }
        }
        /// <summary>
        /// A C# ref parameter is by-reference without the Out attribute, so it is marked both in
        /// and out. An out parameter keeps IsOut true and takes IsIn from its attributes. A plain
        /// value parameter is marked in only when it carries an In attribute.
        /// </summary>
        private ElementParameterFlags newParameterFlags(ParameterInfo pParameter)
        {
            ElementParameterFlags vElementParameterFlags = new ElementParameterFlags();
            if (pParameter.ParameterType.IsByRef && !pParameter.IsOut)
            {
                vElementParameterFlags.IsOut = true;
                vElementParameterFlags.IsIn = true;
            }
            else
            {
                vElementParameterFlags.IsIn = pParameter.IsIn;
                vElementParameterFlags.IsOut = pParameter.IsOut;
            }
            vElementParameterFlags.IsOpt = pParameter.IsOptional;
            vElementParameterFlags.IsRetVal = pParameter.IsRetval;

            return vElementParameterFlags;
        }


        /// <summary>
        /// The coclass holds one interface reference, named after the type, with Members null; the
        /// member list itself lives in the "_"-prefixed interface built by newElementInterface.
        /// </summary>
        private ElementCoclass newElementCoclass(Type pType)
        {
            ElementCoclass vElementCoclass = new ElementCoclass();
            vElementCoclass.Name = pType.Name;
            vElementCoclass.InterfaceLibrary = "_" + pType.Name;

            vElementCoclass.Interfaces.Add(newCoclassInterface(pType));
            return vElementCoclass;
        }
        private ElementInterface newCoclassInterface(Type pType)
        {
            ElementInterface vElementInterface = new ElementInterface();
            vElementInterface.LibraryName = pType.Namespace;
            vElementInterface.Name = pType.Name;
            vElementInterface.Members = null;
            return vElementInterface;
        }

        private ElementEnum newElementEnum(Type pType)
        {
            ElementEnum vElementEnum = new ElementEnum();
            vElementEnum.Name = pType.Name;

            // Each enum value is converted to the enumeration's underlying type, so its numeric
            // value is written whatever that underlying type is.
            foreach (object num in pType.GetEnumValues())
            {
                // For example, enum Level : byte { Low = 1 } gives a field named Low with value
                // "1" rather than "Low".
                vElementEnum.Fields.Add(newElementEnumField(pType.GetEnumName(num), Convert.ChangeType(num, Enum.GetUnderlyingType(pType)).ToString()));
            }

            return vElementEnum;
        }
        private ElementEnumField newElementEnumField(string pName, string pValue)
        {
            ElementEnumField vElementEnumField = new ElementEnumField();
            vElementEnumField.Name = pName;
            vElementEnumField.Value = pValue;
            return vElementEnumField;
        }
        /// <summary>
        /// Returns the full path of the written XML file. pTLBPath and pTLBKey are copied into the
        /// model unchanged, and pTLBKey also names the output file.
        /// </summary>
        public string ExtractXMLData(string pDLLPath, string pTLBPath, string pTLBKey, string outputDir)
        {
            ModelCOMLibraryMetadata vLibrary = new ModelCOMLibraryMetadata();
            // LoadFrom loads the assembly into the current process, so any types it depends on
            // must also load for reflection over its members to succeed.
            Assembly assembly = Assembly.LoadFrom(pDLLPath);
            // Dots become underscores, e.g. My.Lib.dll gives the library name My_Lib.
            vLibrary.LibraryName = Path.GetFileNameWithoutExtension(pDLLPath).Replace('.', '_');
            vLibrary.LibraryFilePath = pTLBPath;
            vLibrary.LibraryGUID = pTLBKey;

            // GetExportedTypes yields only public types visible outside the assembly.
            foreach (Type vType in assembly.GetExportedTypes())
            {
                // Interfaces have no base type and are skipped here; classes, structs and
                // delegates all reach the interface-and-coclass branch.
                if (vType.BaseType != null)
                {
                    if (vType.BaseType.FullName == "System.Enum")
                    {
                        vLibrary.Enums.Add(newElementEnum(vType));
                    }
                    else
                    {
                        vLibrary.Interfaces.Add(newElementInterface(vType));
                        vLibrary.CoClasses.Add(newElementCoclass(vType));
                    }
                }
            }
            // CreateDirectory builds any missing parent folders, so the write below has a folder
            // to write into.
            if (!Directory.Exists(outputDir))
            {
                Directory.CreateDirectory(outputDir);
            }
            // The file name is the key plus .xml, joined with a backslash, e.g. outputDir out and
            // key K give out\K.xml.
            string vResultXmlPath = outputDir + @"\" + pTLBKey + ".xml";
            vLibrary.Write(vResultXmlPath, Encoding.UTF8);
            return vResultXmlPath;
        }
    }

    /// <summary>
    /// Maps reflection type names to variant type names. Lookups use the default case-sensitive
    /// comparer, so a key must equal Type.Name or FullName exactly, e.g. Int32 rather than int.
    /// </summary>
    internal class VarDictionary
    {

        public Dictionary<string, string> varDictionary = new Dictionary<string, string>()
        {
              {"System.Int", "VT_INT"}
              ,{"int", "VT_INT"}
              ,{"String", "VT_BSTR"}
              ,{"System.string", "VT_BSTR"}
              ,{"Decimal", "VT_DECIMAL"}
              ,{"SByte", "VT_UI1"}
              ,{"Int16", "VT_I2"}
              ,{"Int32", "VT_INT"}
              ,{"Int64", "VT_I4"}
              ,{"Byte", "VT_UI1"}
              ,{"UInt16", "VT_I2"}
              ,{"UInt32", "VT_INT"}
              ,{"UInt64", "VT_I4"}
              ,{"Char", "VT_I1"}
              ,{"Single", "VT_R4"}
              ,{"Double", "VT_R8"}
              ,{"Boolean", "VT_BOOL"}
              ,{"DateTime", "VT_DATE"}
              ,{"Object", "VT_UNKNOWN"}
              ,{"Color", "OLE_COLOR"}
        };
    }
}
