/*
 * Holds one detected solution warning: a kind from warningNames, the project name or names, a free
 * info text, an optional reference and an optional suggestion id. The number, the localized
 * description and the suggestion text are not stored but computed on each read from the kind, info
 * and SuggestionId. The constructor that takes an IReference chooses info and WarningRef by the
 * reference's concrete type, and WarningManager later uses WarningRef to merge duplicate warnings.
 * XML serialization writes the kind, project, computed texts and suggestion fields as attributes
 * and skips Info, IncludeMatches, CanBeIgnored and WarningRef. Static Comparison delegates give
 * ascending and descending orders by number, description, suggestion and project.
 */
using System;
using System.Windows.Forms;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	///<Summary>Information about recognized warnings in a solution.</Summary>
	public class Warning
	{	
		#region Attributes
			
			/// <summary>
			/// The primary names take the values 0 to 12 in order. Each alias below shares a
			/// primary's value, so setting WarningName to an alias compares equal to that primary.
			/// The aliases are marked XmlIgnore so that XML uses only the primary names.
			/// </summary>
			public enum warningNames
				{
					unResExtRef,
					unResDynRef,
					outNotEmptyVB,
					prePathNotEmpty,
					outNotEmptyASP,
					resRefMoreThanOneMatch,
					componentNotFound,
					ignoreWarningsActive,
					refGuidEmpty,
					needRegSvr32,
					licenseNotFound,
					missingFile,
					none,
					// Names the shell and the command line use for the same warnings.
					[System.Xml.Serialization.XmlIgnore] IgnoredWarnings = ignoreWarningsActive,
					[System.Xml.Serialization.XmlIgnore] ExternalReference = unResExtRef,
					[System.Xml.Serialization.XmlIgnore] referenceWithoutStorage = unResExtRef,
					[System.Xml.Serialization.XmlIgnore] DynamicReference = unResDynRef,
					[System.Xml.Serialization.XmlIgnore] referenceWithDifferentVersion = unResDynRef,
					[System.Xml.Serialization.XmlIgnore] MissingProjectReferenceComponent = componentNotFound,
					[System.Xml.Serialization.XmlIgnore] referencedBinaryComponent = componentNotFound,
				}	
			/// <summary>
			/// The initializer bypasses the Project setter, so a warning made with the
			/// parameterless constructor keeps "" until Project is assigned.
			/// </summary>
			private string project="";
			private warningNames warningName;
			private string info;
			/// <summary>
			/// -1 means no suggestion: Suggestion falls to its default branch and returns "".
			/// </summary>
			private int suggestionId=-1;
			private string suggestionInfo="";
			private Interfaces.IReference warningRef;
			private System.Collections.Generic.List<string> includeMatches = new System.Collections.Generic.List<string>();
			
		#endregion


		#region Public Properties

		
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public string Info {
			get { return info; }
			set { info = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public System.Collections.Generic.List<string> IncludeMatches {
			get { return includeMatches; }
			set { includeMatches = value; }
		}
		
		/// <summary>
		/// True for exactly four kinds: output or pre-path folders not empty, and a resolved
		/// reference with more than one match.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public bool CanBeIgnored {
			get {			
				switch (warningName)
				{
					case warningNames.outNotEmptyVB:				
					case warningNames.prePathNotEmpty:				
					case warningNames.outNotEmptyASP:				
					case warningNames.resRefMoreThanOneMatch:
					{
						return true;			
					}
					default:
					{
						return false ;
					}
				}	
			}
		}

		[System.Xml.Serialization.XmlAttribute]
		public string Project {
			get{ return project; }
			// Null or empty becomes TUpgradeProject.EMPTY_ASP, so Project reads as "" only before
			// its first assignment.
			set {   
						if(String.IsNullOrEmpty (value))
									value = TUpgradeProject.EMPTY_ASP;
							project = value;
				}
			}
		
		[System.Xml.Serialization.XmlAttribute]
		public int WarningNum {
			// Maps each kind to a fixed display number from 2 to 12, for example missingFile gives
			// 12. Kind none and any unlisted value give -1, and no kind maps to 1.
			get{
					switch (warningName)
					{
						case warningNames.outNotEmptyASP:
						{
							return 2;
						}
						case warningNames.outNotEmptyVB:
						{
							return 3;
						}
						case warningNames.prePathNotEmpty:
						{
							return 4;
						}
						case warningNames.unResExtRef:
						{
							return 5;
						}
						case warningNames.unResDynRef:
						{
							return 6;
						}
						case warningNames.resRefMoreThanOneMatch:
						{
							return 7;
						}
						case warningNames.componentNotFound:
						{
							return 8;
						}
						case warningNames.refGuidEmpty:
						{
							return 9;
						}
						case warningNames.needRegSvr32:
						{
							return 10;
						}
						case warningNames.licenseNotFound:
						{
							return 11;
						}
						case warningNames.missingFile:
						{
							return 12;
						}
						default:
						{
							return -1;
						}
					}
				}
		}

		[System.Xml.Serialization.XmlAttribute]
		public string WarningDescription {
			get { 
							// Formats the kind's resource template with info as argument {0}.
							// refGuidEmpty uses its template without info, needRegSvr32 returns
							// info unchanged, and none gives "-".
							switch (warningName)
								{
									case warningNames.outNotEmptyASP:
									{
										return String.Format(StringResources.Warnings.outNotEmptyASP,info);
									}
									case warningNames.outNotEmptyVB:
									{
										return String.Format(StringResources.Warnings.outNotEmptyVB,info);	
									}
									case warningNames.prePathNotEmpty:
									{
										return String.Format(StringResources.Warnings.prePathNotEmpty,info);
									}
									case warningNames.unResExtRef:
									{
										return String.Format(StringResources.Warnings.unResExtRef,info);
									}
									case warningNames.unResDynRef:
									{	
										return String.Format(StringResources.Warnings.unResDynRef,info);
									}
									case warningNames.resRefMoreThanOneMatch:
									{
										return String.Format(StringResources.Warnings.resRefMoreThanOneMatch,info);
									}
									case warningNames.componentNotFound:
									{
										return String.Format(StringResources.Warnings.componentNotFound,info);
									}
									case warningNames.refGuidEmpty:
									{
											return StringResources.Warnings.refGuidEmpty;			
									}
									case warningNames.needRegSvr32:
									{
										return info;
									}
									case warningNames.licenseNotFound:
									{
										return String.Format(StringResources.Warnings.licenseNotFound, info);
									}
									case warningNames.missingFile:
									{
										return String.Format(StringResources.Warnings.missingFile, info);
									}
									default:
									{
										return "-";
									}
								}
							}
				}

		[System.Xml.Serialization.XmlAttribute]
		public string Suggestion {
			get { 
							// Chosen by SuggestionId, not by warning kind. Ids 1 to 3 format
							// SuggestionInfo into the template, and 11 appends it after a space,
							// so id 11 with info "x" gives Suggestion11 + " x". Ids 5 to 10 return
							// fixed text, and 4 and all other values give "".
							switch(SuggestionId)
								{
									case 1:
									{
										return String.Format(StringResources.Warnings.Suggestion1,SuggestionInfo);		
									}
									case 2:
									{
										return String.Format(StringResources.Warnings.Suggestion2,SuggestionInfo);
									}						
									case 3:
									{
										return String.Format(StringResources.Warnings.Suggestion3,SuggestionInfo);
									}						
									case 5:
									{
										return StringResources.Warnings.Suggestion5;
									}
									case 7:
									{
										return StringResources.Warnings.Suggestion7;
									}
									case 6:
									{
										return StringResources.Warnings.Suggestion6;
									}
									case 8:
									{
										return (StringResources.Warnings.Suggestion8);
									}
									case 9:
									{
										return (StringResources.Warnings.Suggestion9);
									}
									case 10:
									{
										return StringResources.Warnings.Suggestion10;
									}
									case 11:
									{
										return ( StringResources.Warnings.Suggestion11 + " " + SuggestionInfo);
									}
									default:
									{					
										return "";
									}
								}
							}
				}
		
		[System.Xml.Serialization.XmlAttribute]
		public int SuggestionId {
			get{return suggestionId;}
			set{suggestionId=value;}
		}

		[System.Xml.Serialization.XmlAttribute]
		public string SuggestionInfo {
			get{return suggestionInfo;}
			set{suggestionInfo=value;}
		}
		
		[System.Xml.Serialization.XmlAttribute]
		public warningNames WarningName {
			get{return warningName;}
			set{warningName=value;}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public Interfaces.IReference WarningRef {
			get{return warningRef;}
			set{warningRef=value;}
		}
		
		
		#endregion
		
		#region Constructors
		
			public Warning()
				{}
			
			public Warning(string theProject,warningNames theWarningName,string additionalInfo)
				{				
					// Goes through the Project setter, so an empty project name becomes EMPTY_ASP;
					// WarningRef stays null here, which affects how WarningManager keys the
					// warning.
					Project=theProject;
					warningName=theWarningName;
					info = additionalInfo;
				}
			
			/// <summary>
			/// Sets info and WarningRef by the reference's concrete type: the tree-node text for an
			/// external reference, ClassId for a dynamic one, RefId for a resolved one. Any other
			/// type leaves both null.
			/// </summary>
			public Warning(string theProject,warningNames theWarningName,Interfaces.IReference iRef)
			{
				Project=theProject;
				warningName=theWarningName;
				if (iRef is TExternalReference)
					{
						TExternalReference eRef = (TExternalReference)(object)iRef;
						WarningRef = eRef;
						info = eRef.GetTreeNodeInfo();
					}
				else
				{
					if (iRef is TDynamicReference)
						{
						TDynamicReference dinRef = (TDynamicReference)(object)iRef;
						info = dinRef.ClassId;
						WarningRef = dinRef;
					}
					else
					{
						if(iRef is TResolvedReference)
						{
							WarningRef = iRef;
							// info is still null at this point and null concatenates as empty, so
							// info becomes two spaces followed by RefId.
							info = info + "  " + ((object)iRef as TResolvedReference).RefId;
						}
					}
				}
			}
		
			#endregion
			
			#region Methodos
				/// <summary>
				/// Builds one text line of number, description, project and suggestion, ending in
				/// "\n".
				/// </summary>
				public string GetWarningInfo()
					{
								return ""
								+ "#" + WarningNum + "        " 
								+ WarningDescription + "        " 
								+ StringResources.Warnings.Project + Project + "       " 
								+ StringResources.Warnings.Project + Project + "       " 
								+ StringResources.Warnings.Suggestion + Suggestion + "\n";
					}
			 #endregion


			#region Static members and methods
				/// <summary>
				/// Compares two strings by integer value. Null, empty or unparsable input counts as
				/// 0, so "10" vs "9" gives 1, where a string comparison gives -1, and "abc" vs "0"
				/// gives 0.
				/// </summary>
				public static int CompareStringsAsInt(string value1, string value2)
					{
						int i1 = 0;
						int i2 = 0;
			
						if (!string.IsNullOrEmpty(value1))
							{
								try { i1 = Convert.ToInt32(value1); }
								catch { i1 = 0; }
							}
			
						if (!string.IsNullOrEmpty(value2))
								{
									try { i2 = Convert.ToInt32(value2); }
									catch { i2 = 0; }
								}
							if (i1 > i2) return 1;
							if (i1 < i2) return -1;
							return 0;
					}
			
			
				/// <summary>
				/// The DESC variants swap the parameter names, so the same body compares in
				/// reverse: for WarningNum 3 vs 5, ASC gives -1 and DESC gives 1.
				/// </summary>
				public static Comparison<Warning> WarningNumASC = (w1, w2) => w1.WarningNum.CompareTo(w2.WarningNum);
				public static Comparison<Warning> WarningNumDESC = (w2, w1) => w1.WarningNum.CompareTo(w2.WarningNum);
			
				/// <summary>
				/// String.CompareTo compares using the current culture, so the order of
				/// descriptions, suggestions and projects follows the culture's rules.
				/// </summary>
				public static Comparison<Warning> DescriptionASC = (w1, w2) => w1.WarningDescription.CompareTo(w2.WarningDescription);
				public static Comparison<Warning> DescriptionDESC = (w2, w1) => w1.WarningDescription.CompareTo(w2.WarningDescription);
			
				public static Comparison<Warning> SuggestionASC = (w1, w2) => w1.Suggestion.CompareTo(w2.Suggestion);
				public static Comparison<Warning> SuggestionDESC = (w2, w1) => w1.Suggestion.CompareTo(w2.Suggestion);
			
				public static Comparison<Warning> ProjectASC = (w1, w2) => w1.Project.CompareTo(w2.Project);
				public static Comparison<Warning> ProjectDESC = (w2, w1) => w1.Project.CompareTo(w2.Project);
			#endregion
		}
}
