/*
 * Turns one control's entry from the extractor's XML properties report into ampersand-form text.
 * The output is either a skeleton of object declarations or a full segment of property values.
 * Both public entry points store the project directory in static state, then load the report from
 * the Extractor_Files folder beside the project file. They find the control by designer and
 * control name and walk its member tree recursively. During the full walk, each picture member is
 * appended as a header-plus-bytes record to a PVRES file whose path is also static, so that path
 * must be set by the same call first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExtractedDesignInfoFeeder.Model.PropertyValuesReport;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using Zenletia.VBUpgrade;
using System.Text.RegularExpressions;
using System.Drawing;

namespace ExtractedDesignInfoFeeder
{
    public static class ExtractedDesignInfoFeederApp
    {
		/// <summary>
		/// Every comparison here ignores case, including designer, control, library and type names,
		/// boolean words and file extensions.
		/// </summary>
		private const StringComparison ComparisonType = StringComparison.OrdinalIgnoreCase;
		private static readonly Regex ArrayItemNameRegex = new Regex(@"(\w+)\((\d*)\)$");
		private static readonly Regex StartsWithUnderscoreRegex = new Regex(@"^_+");
		private static readonly Regex EndsWithUnderscoreIndexRegex = new Regex(@"_\d*$");
		/// <summary>
		/// Member name the report uses to carry a picture's file path, relative to the
		/// Extractor_Files folder.
		/// </summary>
		private const string ExtractorPictureFilePathPropName = "__Extractor_PictureFilePath__";
		/// <summary>
		/// Set on each GetAmpersandFullControlText call; while it is null, pictures are logged and
		/// skipped instead of written.
		/// </summary>
		private static string pvresFilePath = null;
        
		const string ExtractorDirectoryName = "Extractor_Files";
		const string ExtractorExtraFilesName = "ExtraFiles";
		/// <summary>
		/// {0} is the project file name without extension, so App.vbp gives
		/// Extractor_App_PropertiesValuesReport.xml.
		/// </summary>
		const string ExtractorReportFileNameFormat = "Extractor_{0}_PropertiesValuesReport.xml";
		/// <summary>
		/// Directory of the last project file passed in; picture paths from the report are resolved
		/// under it.
		/// </summary>
		private static string projectPath;
		
		const string AmpersandSegmentFormat = "(segment {0})";
		/// <summary>
		/// Arguments are the property name, library, type, and the already rendered child data
		/// members, which sit inside the closing parenthesis.
		/// </summary>
		const string AmpersandObjectDeclarationFormat = "(&begin-property \"{0}\" (&type-dot (&id \"{1}\") (&id \"{2}\")) {3})";
		const string AmpersandDimDeclarationFormat = "(&dim (&type-dot (&id \"{0}\") (&id \"{1}\")) \"{2}\")";
		const string AmpersandSkeletonDeclaration = "(&dim-list (&with-events) (&public) {0})";
		const string AmpersandPropertyFormat = "(&vb-prop \"{0}\" {1})";
		
		/// <summary>
		/// Returns a segment of declarations for the control's object-typed members only, or null
		/// when the report or control is not found. A control with no members gives "(segment )",
		/// because string.Format prints a null argument as empty.
		/// </summary>
		public static string GetAmpersandSkeletonControlText(string projectFilePath, string designerName, string controlName, int controlIndex)
		{
			projectPath = new FileInfo(projectFilePath).Directory.FullName;
			
            ModelPropertyValuesReport propertyValuesReport = GetPropertyValuesReport(projectFilePath);
            if (propertyValuesReport == null)
			{
				return null;
			}
			
			ElementControl control = GetElementControl(propertyValuesReport, designerName, controlName, controlIndex);
			if (control == null)
			{
				return null;
			}
			
			return string.Format(AmpersandSegmentFormat, GetAmpersandDeclarationMembers(control.Members));
		}
		/// <summary>
		/// Uses the same lookup as the skeleton method, but renders every primitive, enum and
		/// object member with its values and writes pictures to the PVRES file.
		/// </summary>
		public static string GetAmpersandFullControlText(string projectFilePath, string designerName, string controlName, int controlIndex, string currentPvresFilePath, bool isToActivex)
		{
			projectPath = new FileInfo(projectFilePath).Directory.FullName;
			// Shared flag read by the picture step when the local picture copy is missing, to emit
			// an absolute path instead.
			Utils.CurrentElementIsToActivex = isToActivex;
			if(!string.IsNullOrWhiteSpace(currentPvresFilePath))
			{
				pvresFilePath = currentPvresFilePath;
			}
			else
			{
				pvresFilePath = null;
                Utils.LogMessage("The PVRES file was not provided to load extracted pictures.", 1002);
			}
			
            ModelPropertyValuesReport propertyValuesReport = GetPropertyValuesReport(projectFilePath);
            if (propertyValuesReport == null)
			{
				return null;
			}
			
			ElementControl control = GetElementControl(propertyValuesReport, designerName, controlName, controlIndex);
			if (control == null)
			{
				return null;
			}
			
			return string.Format(AmpersandSegmentFormat, GetAmpersandDataMembers(control.Members));
		}
		/// <summary>
		/// Returns null for an empty list so the caller can skip appending; members that are not
		/// objects drop out through the null filter.
		/// </summary>
		static string GetAmpersandDeclarationMembers(List<ElementMember> members)
		{
			if (members.Count > 0)
			{
				return string.Join(" ", members.Select(member => GetAmpersandDeclarationMember(member)).Where(ampersandDeclaration => ampersandDeclaration != null));
			}
			return null;
		}
		static string GetAmpersandDeclarationMember(ElementMember elementProperty)
		{
			var memberKind = elementProperty.Kind;
			switch (memberKind)
			{
				case ElementMember.MemberKind.Class:
				case ElementMember.MemberKind.Interface:
					// Example: member Font of stdole.StdFont gives (&dim-list (&with-events)
					// (&public) (&dim (&type-dot (&id "stdole") (&id "StdFont")) "Font")). Its own
					// object members follow after a space at the same level, not nested inside.
					string decl = string.Format(AmpersandSkeletonDeclaration, string.Format(AmpersandDimDeclarationFormat, elementProperty.LibraryName, elementProperty.TypeName, elementProperty.Name));
					string declMembers = GetAmpersandDeclarationMembers(elementProperty.Members);
					if (!string.IsNullOrEmpty(declMembers))
					{
						decl += " " + declMembers;
					}
					return decl; 
				default:
					return null;
			}
		}
		static string GetAmpersandDataMembers(List<ElementMember> members)
		{
			if (members.Count > 0)
			{
				return string.Join(" ", members.Select(member => GetAmpersandDataMember(member)).Where(ampersandData => ampersandData != null));
			}
			return null;
		}
		/// <summary>
		/// Primitives and enums become (&amp;vb-prop "Name" values), and class or interface members
		/// become nested objects or pictures. Any other kind returns null, which the caller's
		/// filter drops.
		/// </summary>
		static string GetAmpersandDataMember(ElementMember propertyMember)
		{
			var memberKind = propertyMember.Kind;
			switch (memberKind)
			{
				case ElementMember.MemberKind.Primitive: 
				case ElementMember.MemberKind.Enum: 
					return string.Format(AmpersandPropertyFormat, propertyMember.Name, GetAmpersandPropertyValuesSeparated(propertyMember));
				case ElementMember.MemberKind.Class:
				case ElementMember.MemberKind.Interface:
					return GetAmpersandDataMember_Object(propertyMember);
				default: 
					return null;
			}
		}
		static string GetAmpersandDataMember_Object(ElementMember propertyMember)
		{
			// Pictures go to the PVRES writer; when that yields nothing, an empty string is
			// returned, which the Join in GetAmpersandDataMembers keeps, unlike null.
			if (IsImage(propertyMember))
			{
                string result = GetAmpersandDataMember_Image(propertyMember);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }
                return string.Empty;
			}

            string objStr = string.Format(AmpersandObjectDeclarationFormat
                , propertyMember.Name
                , propertyMember.LibraryName
                , propertyMember.TypeName
                , GetAmpersandDataMembers(propertyMember.Members));

            // For a stdole Font or StdFont, the child member named Name holds the face name. If a
            // FontFamily can be built from it on this machine, the last ')' is dropped and
            // (&vb-prop "@TrueType" #t) is added inside the object before closing it again. An
            // ArgumentException from the constructor leaves the text unchanged.
            if (IsFont(propertyMember) && propertyMember.Members.Count > 0)
            {
                var nameMember = propertyMember.Members.First(x => x.Name.Equals("Name"));
                if (nameMember.Values.Count > 0)
                {
                    try
                    {
                        FontFamily ff = new FontFamily(nameMember.Values[0]);
                        //Se serializa feo
                        objStr = objStr.Substring(0, objStr.Length - 1) + " (&vb-prop \"@TrueType\" #t))";
                    }
                    catch (ArgumentException ex)
                    {
                        //No es true type
                    }
                }
            }

            return objStr;
		}
        static string GetAmpersandDataMember_Image(ElementMember propertyMember)
        {
            // Without a PVRES path nothing is written, and null is returned after logging.
            if (!string.IsNullOrWhiteSpace(pvresFilePath))
            {
                ElementMember pictureMember = propertyMember
                .Members.Where(m => m.Name == ExtractorPictureFilePathPropName)
                .FirstOrDefault();

                if (pictureMember != null)
                {
                    string pictureFile = pictureMember.Values.FirstOrDefault();
                    byte[] pictureBytes;
                    // The resource name is the picture file's base name plus .Image for a Picture
                    // property, or plus a dot and the property name otherwise. For example,
                    // Form1_Pic.bmp under Picture gives Form1_Pic.Image.
                    string pictureFileName = Path.GetFileNameWithoutExtension(pictureFile);
                    string pictureNameSymbol = (propertyMember.Name.Equals(@"Picture", ComparisonType)) ? ".Image" : "." + propertyMember.Name;
                    string pictureRawName = pictureFileName + pictureNameSymbol;

                    // Rendered through the picture member's own kind. For a String primitive this
                    // quotes the name after Regex.Escape, which turns each dot into \., so the
                    // next line restores the dots.
                    string pictureName = GetAmpersandPropertyValue(pictureRawName, propertyMember.Members.Where(m => m.Name == ExtractorPictureFilePathPropName).First());
                    pictureName = pictureName.Replace(@"\.", ".");

                    ImageResHeader header = new ImageResHeader();
                    // The header holds the name without its surrounding quotes; Type 1 and Size 0
                    // are kept when the file is missing or has another extension.
                    header.Name = pictureName.Trim(new char[] { '"' });
                    header.Type = "1";
                    header.Size = "0";
                    header.LicenseKey = "\0";
                    header.LicenseKeyOffset = "\0";
                    header.LicenseKeyGUID = "\0";

                    // The report stores the picture path relative to Extractor_Files under the
                    // project directory.
                    pictureFile = Path.Combine(projectPath, ExtractorDirectoryName, pictureFile);
                    if (File.Exists(pictureFile))
                    {
                        pictureBytes = File.ReadAllBytes(pictureFile);
                        // Size is the decimal text of the byte count; .bmp gives Type 1 and .ico
                        // gives Type 2, in any case.
                        header.Size = pictureBytes.Length.ToString();
                        string extension = Path.GetExtension(pictureFile);
                        if (string.Equals(extension, ".bmp", ComparisonType))
                        {
                            header.Type = "1";
                        }
                        else if (string.Equals(extension, ".ico", ComparisonType))
                        {
                            header.Type = "2";
                        }
                        else
                        {
                            Utils.LogMessage("EXCEPTION: The extracted picture file " + pictureFile + " has an unsupported extension.", 1001);
                        }
                    }
                    else
                    {
						// For an ActiveX target whose picture exists under
						// Utils.ExtractorFilesDir, the property is emitted as a quoted absolute
						// path with backslashes doubled, and no PVRES record is written.
						if(Utils.CurrentElementIsToActivex && File.Exists(Path.Combine(Utils.ExtractorFilesDir, propertyMember.Members.Where(m => m.Name == ExtractorPictureFilePathPropName).First().Values.FirstOrDefault())))
                        {
							return string.Format(AmpersandPropertyFormat, propertyMember.Name, "\"" + Path.Combine(Utils.ExtractorFilesDir, propertyMember.Members.Where(m => m.Name == ExtractorPictureFilePathPropName).First().Values.FirstOrDefault()).Replace("\\","\\\\") + "\"");
						}
                        // Otherwise a header with Size 0 and no following bytes is still appended
                        // below.
                        pictureBytes = null;
                        header.Size = "0";
                        Utils.LogMessage("EXCEPTION: The extracted picture file " + pictureFile + " was not found.", 1001);
                    }

                    // The file is created empty if needed and then opened for append. Each picture
                    // therefore adds one record after the existing ones: a 564-byte header
                    // followed by Size bytes of image data.
                    if (!File.Exists(pvresFilePath))
                    {
                        File.Create(pvresFilePath).Dispose();
                    }

                    using(Stream FS = new FileStream(pvresFilePath, FileMode.Append))
                    {
                        FS.Write(GetBytes(header), 0, Marshal.SizeOf(header));
                        if (pictureBytes != null)
                        {
                            FS.Write(pictureBytes, 0, pictureBytes.Length);
                        }
                    }

                    // The value placed in the output is the quoted resource name, the same name
                    // written into the header above.
                    return string.Format(AmpersandPropertyFormat, pictureMember.Name, pictureName);
                }
            }
            else
            {
                Utils.LogMessage("EXCEPTION: The picture element " + propertyMember.Name + " was not processed because the PVRES file was not provided.", 1001);
            }
            return null;
        }
        
		/// <summary>
		/// Several values are joined with spaces. A member with no values is still rendered once
		/// with a null value, which gives "" for a String and empty text for numbers.
		/// </summary>
		static string GetAmpersandPropertyValuesSeparated(ElementMember elementMember)
        {
			if(elementMember.Values.Count > 0)
			{
				return string.Join(" ", elementMember.Values.Select(value => GetAmpersandPropertyValue(value, elementMember)).Where(ampersandValue => ampersandValue != null));
			}
			return GetAmpersandPropertyValue(null, elementMember);
        }
		static string GetAmpersandPropertyValue(string value, ElementMember elementMember)
        {
			var memberKind = elementMember.Kind;
			switch (memberKind)
			{
				case ElementMember.MemberKind.Primitive:
					return GetAmpersandPropertyValue_Primitive(value, elementMember);
				case ElementMember.MemberKind.Enum:
				    // Enum values pass through exactly as stored in the report, without quotes.
				    return value;
				default:
					return null;
			} 
        }
		/// <summary>
		/// Puts a backslash before each double quote in a value that will be wrapped in quotes.
		/// </summary>
		static string EscapeForKablok(string val)
		{
			return val.Replace("\"", "\\\"");
		}

        static string GetAmpersandPropertyValue_Primitive(string value, ElementMember elementMember)
        {
            switch (elementMember.TypeName)
			{
				case @"Byte":
				case @"Integer":
				case @"Long":
				case @"Single":
				case @"Double":
				case @"Currency":
				    return value;
				case @"String":
				    // Regex.Escape runs first, then quotes are escaped, so a.b"c becomes
				    // "a\.b\"c".
				    return "\"" + (value == null ? value : EscapeForKablok(Regex.Escape(value))) + "\"";
				case @"Boolean":
					// True and False in any case become #t and #f; other text passes through
					// unchanged.
					if (string.Equals(value, @"True", ComparisonType)) return @"#t";
					if (string.Equals(value, @"False", ComparisonType)) return @"#f";
					return value;
				case @"VT_ARRAY":
    				// An array type renders its elements' members as a nested segment and ignores
    				// the value passed in.
    				return string.Format(AmpersandSegmentFormat, GetAmpersandDataMembers(elementMember.Members));
				case @"Variant":
				case @"Object":
				case @"Date":
				// Variant, Object, Date and unknown types are quoted as-is, without the escaping
				// applied to String.
				default:
				    return "\"" + value + "\"";
			}
        }

        static bool IsImage(ElementMember propertyMember)
        {
            // A picture is a member from the stdole or StdType library whose type is Picture,
            // StdPicture, IPicture or IPictureDisp.
            if (EqualsSomeMultiple(propertyMember.LibraryName, ComparisonType, new string[] { @"stdole", @"StdType" })
				&& EqualsSomeMultiple(propertyMember.TypeName, ComparisonType, new string[] { @"Picture", @"StdPicture", @"IPicture", @"IPictureDisp" }))
			{
				return true;
			}
			return false;
        }
        static bool IsFont(ElementMember propertyMember)
        {
            if (EqualsSomeMultiple(propertyMember.LibraryName, ComparisonType, new string[] { @"stdole" })
                && EqualsSomeMultiple(propertyMember.TypeName, ComparisonType, new string[] { @"Font", @"StdFont" }))
            {
                return true;
            }
            return false;
        }

        static ModelPropertyValuesReport GetPropertyValuesReport(string projectFilePath)
		{
			ModelPropertyValuesReport propertyValuesReport = null;
						
			// For C:\p\App.vbp this reads
			// C:\p\Extractor_Files\Extractor_App_PropertiesValuesReport.xml. Both Utils
			// directories are set before the existence check, so they change even when no report
			// exists.
			string reportFilePath = Path.Combine(Path.GetDirectoryName(projectFilePath), ExtractorDirectoryName, string.Format(ExtractorReportFileNameFormat, Path.GetFileNameWithoutExtension(projectFilePath)));
            Utils.ExtractorReportDir = Path.Combine(Path.GetDirectoryName(projectFilePath), ExtractorDirectoryName, ExtractorExtraFilesName);
			Utils.ExtractorFilesDir = Path.Combine(Path.GetDirectoryName(projectFilePath), ExtractorDirectoryName);
			if (File.Exists(reportFilePath))
			{
				try
				{
					propertyValuesReport = XmlFileToObject<ModelPropertyValuesReport>(reportFilePath);
				}
				catch (Exception ex)
				{
                    // A failed parse is logged with code 1001 and leaves the result null, which
                    // both public entry points turn into a null return.
                    Utils.LogMessage("EXCEPTION: There is an error in \"" + reportFilePath + "\" document. " + ex.InnerException.Message, 1001);
				}
			}
			
			return propertyValuesReport;
		}
		
		static ElementControl GetElementControl(ModelPropertyValuesReport propertyValuesReport, string designerName, string controlName, int controlIndex)
		{
			// Only the first designer with a matching name is searched; the break ends the loop
			// even when none of its controls match.
			foreach (ElementDesigner designer in propertyValuesReport.Designers)
			{
				if (designer.Name.Equals(designerName, ComparisonType))
				{
				    foreach (ElementControl c in designer.Controls)
				    {
				        // A control matches by plain name or by name with index, so Command1 with
				        // index 3 matches either Command1 or Command1(3).
				        if (EqualsSomeMultiple(c.Name, ComparisonType, new string[] { controlName, controlName+"("+controlIndex.ToString()+")" }))
				        {
				            return c;
				        }
				    }
                    break;
				}
			}
			return null;
		}
		
		static ObjectType XmlFileToObject<ObjectType>(string xmlFilePath)
		{
			// A missing path gives default(ObjectType), which is null for the report class.
			if (string.IsNullOrEmpty(xmlFilePath) || !File.Exists(xmlFilePath))
			{
				return default(ObjectType);
			}
			

            ObjectType loadedObject;

            XmlSerializer serializer = new XmlSerializer(typeof(ObjectType));
			// The reader detects the encoding from a byte order mark when one is present.
			using (StreamReader reader = new StreamReader(xmlFilePath, true))
			{
				loadedObject = (ObjectType)serializer.Deserialize(reader);
				reader.Close();
			} 
			return loadedObject;
		}
		/// <summary>
		/// Extension method that returns true when str equals any given value under the comparison;
		/// a null str matches only a null value, and an empty list gives false.
		/// </summary>
		static bool EqualsSomeMultiple(this string str, StringComparison comparisonType, params string[] compareValues)
		{
			foreach (string compareValue in compareValues)
			{
				if (string.Equals(str, compareValue, comparisonType))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Marshalled as fixed-width ANSI text fields laid out in order, 564 bytes in all. This is
		/// the header written before each picture in the PVRES file.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct ImageResHeader
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string Name;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string Type;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string Size;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string LicenseKey;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
			public string LicenseKeyOffset;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string LicenseKeyGUID;
		}
		/// <summary>
		/// Copies the header through unmanaged memory to get its flat byte layout, in which each
		/// string occupies exactly its SizeConst bytes.
		/// </summary>
		static byte[] GetBytes(ImageResHeader structure)
		{
			int size = Marshal.SizeOf(structure);
			byte[] bytes = new byte[size];
			IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Runtime.InteropServices.Marshal.StructureToPtr(structure, ptr, true);
			System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
			return bytes;
		}
    }
}
