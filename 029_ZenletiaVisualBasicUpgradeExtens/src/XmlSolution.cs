/*
 * Loads an XML solution description rooted at VBUpgradeSolution, selects the project being
 * upgraded, and answers questions about paths, GUIDs, references and shared files through
 * cursor-style First/Next/Get methods. An Init overload must run first: it loads m_XmlFile,
 * resolves the source, output and support paths, and sets m_UpgradingProjectNode, which most
 * project-level methods read. Several independent cursors keep their own state: m_projectInfos
 * with m_infoIndex (shared by the pre-process and reference-project walks), the shared-file walk,
 * the filename-clash enumerator, m_resRefList with m_resRefIndex, and a lazily built
 * dynamic-reference list. Get methods read the entry under the current cursor, so they are
 * meaningful only after the matching First call returned true. Most public methods record and
 * clear exceptions through ProjectData and report them as false or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
	/// <summary>
	/// Holds one loaded solution document plus the cursor state over it; an instance is reused by
	/// calling Init again, which reloads the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class XmlSolution
	{
		/// <summary>
		/// Project entry produced by the reference walks; equality compares exeName alone, ignoring
		/// case, and List.Contains and FindIndex rely on it to recognise a project already visited.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class pInfo : IEquatable<pInfo>
		{
			public string name;
			public string referencePath;
			public string referenceGuid;
			public string preProcessPath;
			public string exeName;
			public bool isCircularReference;

			/// <summary>
			/// Two entries whose ExeName resolves to the same path, differing only in letter case,
			/// count as the same project.
			/// </summary>
			public bool Equals(pInfo other)
			{
				return exeName.Equals(other.exeName, StringComparison.InvariantCultureIgnoreCase);
			}
		}

		/// <summary>
		/// Shared by FindFirstPreProcessInfo and FindFirstReferencePrjInfo; whichever ran last
		/// decides what the GetReference*, GetPreProcessDir and GetExeName accessors read.
		/// </summary>
		List<pInfo> m_projectInfos;
		int m_infoIndex;
		/// <summary>
		/// Cursor for FindFirstPPInfoProjectPath/FindNextPPInfoProjectPath; the index points at the
		/// next project to return.
		/// </summary>
		XmlNodeList m_vbProjects;
		int m_vbProjectsIndex;
		/// <summary>
		/// Built on first use by GetIndirectReferencesInformationItem; refsInitialized is reset
		/// only by the four-argument Init.
		/// </summary>
		List<String> m_dynamicRefList;
		bool refsInitialized;
		int m_dynamicIndex;
		/// <summary>
		/// Filled by InitResReferenceInformation and walked with FindNextReference; the Get methods
		/// read the entry at m_resRefIndex.
		/// </summary>
		List<refInfo> m_resRefList;
		int m_resRefIndex;
		String m_strSolutionFile;
		String m_solutionName;
		String m_curProjectName;
		String m_solutionSourcePath;
		String m_solutionOutPath;
		String m_solutionSupportPath;
		/// <summary>
		/// Project-level values taken from the selected project node; they stay null when the
		/// attribute is absent, and their getters turn null into an empty string.
		/// </summary>
		String m_curPreProcessPath;
		String m_curTargetGuid;
		String m_helpersNamespace;
		String m_helpersIntegrationMode;
		String m_NETFrameworkVersion;

		XmlDocument m_XmlFile;
		/// <summary>
		/// The VBUpgradeProject or ASPUpgradeProject element chosen by Init; null when no element
		/// matched the project path or name.
		/// </summary>
		XmlNode m_UpgradingProjectNode;
		private IEnumerator m_FilenameClashesNodesEnumerator;
		private XmlNodeList m_SharedFileNodes;
		private XmlNodeList m_SharedFileProjectReferences;
		/// <summary>
		/// Shared-file walk state: the shared-files project for the current project, the current
		/// VBSharedFile element, and m_CurSharedFileInd as the index of the next file to load.
		/// </summary>
		private XmlNode m_CurSharedProjNode;
		private int m_CurSharedFileInd;
		private XmlNode m_CurSharedFileNode;
		/// <summary>
		/// Set by FindFirstSharedFile; GetSharedOutPath and GetSharedPrjGuid change their result
		/// depending on it.
		/// </summary>
		private bool shareProjectActive;
		/// <summary>
		/// True when Init fell back to matching an ASPUpgradeProject by name.
		/// </summary>
		private bool isAsp;
		/// <summary>
		/// Position of the next entry GetIndirectReferencesInformationItem hands out.
		/// </summary>
		private int m_IndirectReferenceInd;
		/// <summary>
		/// Cache of the shared-file-to-master-project map, read once from the temp folder and kept
		/// for the object's lifetime.
		/// </summary>
		private Dictionary<string,string> sharedFileMasterProjects = null;
		/// <summary>
		/// Lines in this file have the form name;masterProject.
		/// </summary>
		private const string SHARED_FILES_MASTER_PROJECTS_FILE = "SharedFilesMasterProjects.txt";
		
		private Zenletia.UpgradeOptions.UpgradeOptionsManager m_UpgradeOptionsManager = null;

		/// <summary>
		/// Returned by GetSharedFileMasterProject when a file name has no entry in the map.
		/// </summary>
		private const string MASTER_PROJECT_NOT_SPECIFIED = "MASTER_PROJECT_NOT_SPECIFIED";
		
		public XmlSolution()
		{
			// Created up front so every Init overload can pass it the solution's UpgradeOption
			// attribute, and so the reference walk can query GlobalInterfacesOn.
			m_UpgradeOptionsManager = new Zenletia.UpgradeOptions.UpgradeOptionsManager();
		}

		/// <summary>
		/// Delegates with no project output path, so the solution output path stays as read from
		/// the file; the return value is false regardless of the outcome.
		/// </summary>
		public bool Init(String sFile, String prjPath, String prjName)
		{
			Init(sFile, prjPath, prjName, null);
			return false;
		}

		/// <summary>
		/// Selects the project to upgrade and, when prjOutPath is given, derives the solution
		/// output path from it; returns true only when a project node was found.
		/// </summary>
		public bool Init(String sFile, String prjPath, String prjName, String prjOutPath)
		{
			//Check if file is loaded
			try
			{
				// Default solution name; a Name attribute on the root element replaces it further
				// down.
				m_solutionName = Path.GetFileNameWithoutExtension(sFile);
				//Load info
				refsInitialized = false;
				isAsp = false;
				m_strSolutionFile = sFile;
				m_curProjectName = prjName;
				m_infoIndex = 0;


				// A missing file skips everything and returns false, leaving earlier state in
				// place apart from the fields reset above.
				if (File.Exists(m_strSolutionFile))
				{
					m_XmlFile = new XmlDocument();
					// A null resolver stops the load from fetching external DTDs or entities.
					m_XmlFile.XmlResolver = null;
					m_XmlFile.Load(m_strSolutionFile);

					// The solution folder with a trailing separator; e.g. "C:\Sol\a.xml" gives
					// "C:\Sol\", so prjPath "C:\Sol\P\p.vbp" becomes "P\p.vbp" when the prefix is
					// removed for the lookup below.
					m_solutionSourcePath = Path.GetDirectoryName(m_strSolutionFile) + Conversions.ToString(Path.DirectorySeparatorChar);
					// A missing OutputPath or SupportPath attribute makes Value be read from null,
					// and the catch turns that into a false return.
					m_solutionOutPath = BuildAbsolutePath(m_solutionSourcePath, m_XmlFile.SelectSingleNode("VBUpgradeSolution/@OutputPath").Value);
					m_solutionSupportPath = BuildAbsolutePath(m_solutionSourcePath, m_XmlFile.SelectSingleNode("VBUpgradeSolution/@SupportPath").Value);

					//Set active project:
					// First try with references
					m_UpgradingProjectNode = SelectSingleNode(m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject"), "Path", prjPath.Replace(m_solutionSourcePath, ""));
					//	 Second try with web references
					if (m_UpgradingProjectNode == null)
					{
						// When no VBUpgradeProject has a Path equal to the project path relative
						// to the solution folder, ASP projects are matched by Name against the
						// file name without extension; isAsp becomes true even if this lookup also
						// fails.
						m_UpgradingProjectNode = SelectSingleNode(m_XmlFile.SelectNodes("VBUpgradeSolution/ASPUpgradeProject"), "Name", Path.GetFileNameWithoutExtension(prjPath));
						isAsp = true;
					}


					//Grab the helpers namespace
					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersNamespace") != null)
					{
						m_helpersNamespace = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersNamespace").Value;
					}
					
					// Lets the root Name attribute override the file-derived solution name, which
					// GetHelpersNamespace and GetSharedPrjName fall back to.
					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@Name") != null)
					{
                        m_solutionName = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@Name").Value;
					}

					//Grab the integration mode
					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersIntegrationMode") != null)
					{
						m_helpersIntegrationMode = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersIntegrationMode").Value;
					}
					else
					{
						m_helpersIntegrationMode = "";
					}

                    //Grab the .NET Framework version value
                    if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@NETFrameworkVersion") != null)
                    {
                        m_NETFrameworkVersion = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@NETFrameworkVersion").Value;
                    }

					//Grab the UpgradeOptions XML element
					m_UpgradeOptionsManager.SetOption(GetAttributeValueSafe(m_XmlFile.SelectSingleNode("VBUpgradeSolution"), "UpgradeOption"));

					// Project-specific state is only filled when a project node was found;
					// otherwise the solution-level values above stay loaded and the method returns
					// false.
					if (m_UpgradingProjectNode != null)
					{
						// Works out the solution output folder by removing the project's own
						// output subfolder from the actual project output path.
						if (prjOutPath != null)
						{
							string projectOutPath = GetAttributeValueSafe(m_UpgradingProjectNode, "OutputPath");
							// Normalising to a leading and trailing separator makes "Proj" become
							// "\Proj\", so only a whole folder segment at the end of prjOutPath
							// matches.
							if (!projectOutPath.StartsWith(Conversions.ToString(Path.DirectorySeparatorChar)))
							{
								projectOutPath = Conversions.ToString(Path.DirectorySeparatorChar) + projectOutPath;
							}
							if (!projectOutPath.EndsWith(Conversions.ToString(Path.DirectorySeparatorChar)))
							{
								projectOutPath = projectOutPath + Conversions.ToString(Path.DirectorySeparatorChar);
							}

							string solutionOutPath = string.Empty;

							// Example: prjOutPath "C:\Out\Proj\" and projectOutPath "\Proj\";
							// LastIndexOf gives 6 and removing 5 characters drops "\Proj", leaving
							// "C:\Out\" with its trailing separator.
							if (prjOutPath.EndsWith(projectOutPath))
							{
								solutionOutPath = prjOutPath.Remove(prjOutPath.LastIndexOf(projectOutPath), projectOutPath.Length - 1);
							}
							else if (!isAsp)
							{
								// For non-ASP projects whose output path does not end with the
								// project folder, the PreProcessPath text is removed from
								// prjOutPath wherever it occurs instead.
								string prjPreProcessPath = GetAttributeValueSafe(m_UpgradingProjectNode, "PreProcessPath");
								if (!string.IsNullOrEmpty(prjPreProcessPath) && prjOutPath.Contains(prjPreProcessPath))
								{
									solutionOutPath = prjOutPath.Replace(prjPreProcessPath, "");
								}
							}

							// An empty result is ignored by SetSolutionOutPath, so when neither
							// rule matched the OutputPath from the file stays in effect.
							SetSolutionOutPath(solutionOutPath);
						}

						if (m_UpgradingProjectNode.Attributes["PreProcessPath"] != null)
						{
							// Resolved against the output path, so it must come after the output
							// path adjustment above.
							m_curPreProcessPath = BuildAbsolutePath(m_solutionOutPath, m_UpgradingProjectNode.Attributes["PreProcessPath"].Value);
						}

						if (m_UpgradingProjectNode.Attributes["TargetGuid"] != null)
						{
							m_curTargetGuid = m_UpgradingProjectNode.Attributes["TargetGuid"].Value.ToString();
						}

						//Get the shared project node if it exist, otherwise this will be empty
						m_CurSharedProjNode = m_XmlFile.SelectSingleNode("VBUpgradeSolution/VBSharedFilesProject[VBSharedFile/SourceProject = '" + GetAttributeValueSafe(m_UpgradingProjectNode, "Path") + "']");
					}
					// m_CurSharedProjNode, selected just above as the shared-files project with a
					// VBSharedFile whose SourceProject equals this project's Path, stays null when
					// there is none, and FindFirstSharedFile then reports false.
					return (m_UpgradingProjectNode != null);
				}
			}
			catch (Exception exc)
			{
				// The error is recorded and cleared at once, so a malformed document surfaces only
				// as a false return.
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Solution-level load that does not select a project: m_UpgradingProjectNode, the support
		/// path and the project-level fields keep whatever an earlier Init left.
		/// </summary>
		public bool Init(String sFile)
		{

			// Check if file is loaded

			try
			{
				// Returns true once the document is loaded and the solution-level attributes are
				// read, independent of any project.
				m_strSolutionFile = sFile;
				m_solutionName = Path.GetFileNameWithoutExtension(sFile);

				if (File.Exists(m_strSolutionFile))
				{
					m_XmlFile = new XmlDocument();
					m_XmlFile.XmlResolver = null;
					m_XmlFile.Load(sFile);

					//Update source and output paths
					m_solutionSourcePath = Path.GetDirectoryName(m_strSolutionFile) + Conversions.ToString(Path.DirectorySeparatorChar);
					// Only OutputPath is required here; SupportPath is not read by this overload.
					m_solutionOutPath = BuildAbsolutePath(m_solutionSourcePath, m_XmlFile.SelectSingleNode("VBUpgradeSolution/@OutputPath").Value);

					//Grab the helpers namespace
					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersNamespace") != null)
					{
						m_helpersNamespace = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersNamespace").Value;
					}

					//Grab Integration Mode
					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersIntegrationMode") != null)
					{
						m_helpersIntegrationMode = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@HelpersIntegrationMode").Value;
					}
					else
					{
						m_helpersIntegrationMode = "";
					}

                    //Grab the .NET Framework version value
                    if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@NETFrameworkVersion") != null)
                    {
                        m_NETFrameworkVersion = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@NETFrameworkVersion").Value;
                    }

					if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/@Name") != null)
					{
						m_solutionName = m_XmlFile.SelectSingleNode("VBUpgradeSolution/@Name").Value;
					}

					//Grab the UpgradeOptions XML element
					m_UpgradeOptionsManager.SetOption(GetAttributeValueSafe(m_XmlFile.SelectSingleNode("VBUpgradeSolution"), "UpgradeOption"));
					return true;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		public bool Init(string sFile, string solutionOutPath)
		{
			// Loads the solution and then overrides the output path, which also moves the support
			// path under it; the return value is false regardless of the outcome.
			Init(sFile);
			SetSolutionOutPath(solutionOutPath);
			
			return false;
		}

		/// <summary>
		/// Linear scan returning the first node whose attribute equals attValue under a
		/// case-sensitive binary comparison; a node lacking the attribute compares as "", so
		/// searching for "" matches such nodes.
		/// </summary>
		public XmlNode SelectSingleNode(XmlNodeList nodes, String attName, String attValue)
		{
			try
			{
				foreach (XmlNode node in nodes)
				{
					if (Operators.CompareString(GetAttributeValueSafe(node, attName), attValue, false) == 0)
					{
						return node;
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}
			return null;

		}

		/// <summary>
		/// Collects the projects that directly reference the current project, that is whose
		/// ResolvedReference RefId equals its Path, resets the cursor to the first one and returns
		/// true if any were found.
		/// </summary>
		public bool FindFirstPreProcessInfo()
		{
			if (m_UpgradingProjectNode != null)
			{
				//Create empty vector
				m_projectInfos = new List<pInfo>();

				//Cleanup
				m_infoIndex = 0;

				//Find projects that reference current project
				foreach (XmlNode projectNode in m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject"))
				{
					// Skips the current project itself, compared by its Path attribute.
					if (!GetAttributeValueSafe(projectNode, "Path").Equals(GetAttributeValueSafe(m_UpgradingProjectNode, "Path")))
					{
						pInfo projectInfo = new pInfo();

						XmlNode referenceNode = SelectSingleNode(projectNode.SelectNodes("ResolvedReference"), "RefId", GetAttributeValueSafe(m_UpgradingProjectNode, "Path"));

						if (referenceNode != null)
						{
							projectInfo.name = GetAttributeValueSafe(projectNode, "Name");
							// Pre-process folders are relative to the solution output path;
							// referencePath is left empty for entries built here.
							projectInfo.preProcessPath = Path.Combine(m_solutionOutPath, GetAttributeValueSafe(projectNode, "PreProcessPath"));

							// A rooted ExeName is kept; a relative one is taken from the solution
							// source folder.
							if (Path.IsPathRooted(GetAttributeValueSafe(projectNode, "ExeName")))
							{
								projectInfo.exeName = GetAttributeValueSafe(projectNode, "ExeName");
							}
							else
							{
								projectInfo.exeName = Path.Combine(m_solutionSourcePath, GetAttributeValueSafe(projectNode, "ExeName"));
							}

							projectInfo.referencePath = "";
							projectInfo.referenceGuid = GetAttributeValueSafe(projectNode, "TargetGuid");
						}

						if (referenceNode != null)
						{
							m_projectInfos.Add(projectInfo);
						}
					}
				}

				//Return true if there is at least one element
				if (m_projectInfos.Count > 0)
				{
					return true;
				}
			}
			return false; // No reference groups to project
		}

		/// <summary>
		/// Moves the cursor only while another entry exists, so after the last entry it returns
		/// false and the cursor stays on that last entry; a null list ends in the catch and also
		/// returns false.
		/// </summary>
		public bool FindNextPreProcessInfo()
		{
			try
			{
				if (m_infoIndex + 1 < m_projectInfos.Count)
				{
					m_infoIndex++;
					return true;
				}
				else
				{
					return false; //Finished
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Collects, depth-first, every project reachable from the current project through internal
		/// references, using the root's own entry to detect references that lead back to it.
		/// </summary>
		public bool FindFirstReferencePrjInfo()
		{
			if (m_UpgradingProjectNode != null)
			{
				//Create empty vector
				m_projectInfos = new List<pInfo>();

				//Cleanup
				m_infoIndex = 0;

				// Collect the projects referenced by the current root project
				pInfo currentProjectInfo = BuildPInfo(m_UpgradingProjectNode);
				// The root is not added to the list; it only serves as the identity to compare
				// against.
				FindRecursiveReferencePrjInfo(currentProjectInfo, m_UpgradingProjectNode);

				if (m_projectInfos.Count > 0)
				{
					return true;
				}
			}

			return false; // No reference groups to project
		}

		public bool FindNextReferencePrjInfo()
		{
			try
			{
				if (m_infoIndex + 1 < m_projectInfos.Count)
				{
					m_infoIndex++;
					return true;
				}
				else
				{
					return false; //Finished
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Recursive step: for each internal ResolvedReference of currentProjectNode, finds the
		/// VBUpgradeProject with that Path, adds it once and recurses into it; the Contains check
		/// stops the recursion from revisiting a project already in the list.
		/// </summary>
		public void FindRecursiveReferencePrjInfo(pInfo rootProjectInfo, XmlNode currentProjectNode)
		{
			foreach (XmlNode subRefNode in currentProjectNode.SelectNodes("ResolvedReference"))
			{
				// Internal is compared case-insensitively here, so "True" and "true" both qualify.
				if (GetAttributeValueSafe(subRefNode, "Internal").ToLower().Equals("true"))
				{
					XmlNode subRefPrjNode = SelectSingleNode(m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject"), "Path", GetAttributeValueSafe(subRefNode, "RefId"));

					// A reference to the node's own Path, or to a Path no project has, is ignored.
					if (subRefPrjNode != null && Operators.CompareString(GetAttributeValueSafe(subRefNode,"RefId"), GetAttributeValueSafe(currentProjectNode,"Path"), false) != 0)
					{
						pInfo subRefProjectInfo = BuildPInfo(subRefPrjNode);

						// A reference that resolves to the root project is not added; it marks the
						// project holding it as circular instead.
						if (! subRefProjectInfo.Equals(rootProjectInfo))
						{
							if (!m_projectInfos.Contains(subRefProjectInfo))
							{
								m_projectInfos.Add(subRefProjectInfo);

								// Make recursive call on the sub-project
								FindRecursiveReferencePrjInfo(rootProjectInfo, subRefPrjNode);
							}
						}
						else
						{
							//Only check circular references if Global Interface has been set to ON 
							if (m_UpgradeOptionsManager.IsFeatureActive("CodeConversion/GlobalInterfaces/GlobalInterfacesOn"))
							{
								// Example: root A references B and B references A; B is added, and
								// while B is scanned its reference to A equals the root, so B's
								// entry gets isCircularReference set, only when GlobalInterfacesOn
								// is active.
								pInfo circularProject = BuildPInfo(currentProjectNode);
								int circularProjectIndex;

								circularProjectIndex = m_projectInfos.FindIndex(p => p.Equals(circularProject));

								if (circularProjectIndex >= 0)
								{
									//Set the circular referenced project value as TRUE
									m_projectInfos[circularProjectIndex].isCircularReference = true;
								}

							}
						}
					}
				}
			}
		}

		#region BuildPInfo

        /// <summary>
        /// Create and initialize an pInfo object
        /// </summary>
        /// <param name="projectNode"></param>
        /// <returns></returns>
		public pInfo BuildPInfo(XmlNode projectNode)
		{
			// Requires m_UpgradingProjectNode, since the reference path is computed relative to
			// the upgrading project's OutputPath.
			pInfo projectInfo = new pInfo();

			projectInfo.name = GetAttributeValueSafe(projectNode, "Name");

			projectInfo.preProcessPath = Path.Combine(m_solutionOutPath, GetAttributeValueSafe(projectNode, "PreProcessPath"));

            string prjPath, curPath;
			string outputPath = GetAttributeValueSafe(m_UpgradingProjectNode, "OutputPath");
			// The appended segment is dropped again by GetDirectoryName inside RelativePathTo, so
			// the start folder is the upgrading project's OutputPath.
			prjPath = outputPath + "path";

			string projectOutputPath = GetAttributeValueSafe(projectNode, "OutputPath");
			curPath = projectOutputPath;
			// Example: OutputPath "Sol\A\" and "Sol\B\" give "..\B\"; without a common first
			// segment, as with "A\" and "B\", the target path is returned unchanged.
			string relPath = RelativePathTo(prjPath, curPath);

			// The solution's TargetLanguage attribute value is appended right after the project
			// file name without extension.
			projectInfo.referencePath = Path.Combine(relPath, Path.GetFileNameWithoutExtension(GetAttributeValueSafe(projectNode, "Path"))) + m_XmlFile.SelectSingleNode("VBUpgradeSolution/@TargetLanguage").Value;

			projectInfo.exeName = GetAttributeValueSafe(projectNode, "ExeName");

			if (!Path.IsPathRooted(projectInfo.exeName))
			{
				projectInfo.exeName = Path.Combine(m_solutionSourcePath, projectInfo.exeName);
			}

			projectInfo.isCircularReference = false;

			return projectInfo;
		}

		#endregion


		/// <summary>
		/// Valid only after a First call returned true; an empty or null list makes the indexer
		/// throw, and that exception is not caught here.
		/// </summary>
		public string GetReferenceName()
		{
			if (m_projectInfos[m_infoIndex].referencePath != null)
			{
				return m_projectInfos[m_infoIndex].name;
			}
			else
			{
				return "";
			}
		}

		public string GetReferenceGuid()
		{
			if (m_projectInfos[m_infoIndex].referencePath != null)
			{
				return m_projectInfos[m_infoIndex].referenceGuid;
			}
			else
			{
				return "";
			}
		}

		public string GetReferencePath()
		{
			if (m_projectInfos[m_infoIndex].referencePath != null)
			{
				return m_projectInfos[m_infoIndex].referencePath;
			}
			else
			{
				return "";
			}
		}

		public string GetPreProcessDir()
		{
			if (m_projectInfos[m_infoIndex].preProcessPath != null)
			{
				return m_projectInfos[m_infoIndex].preProcessPath;
			}
			else
			{
				return "";
			}
		}

		public string GetExeName()
		{
			if (m_projectInfos[m_infoIndex].exeName != null)
			{
				return m_projectInfos[m_infoIndex].exeName;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Set only by the reference walk; entries from FindFirstPreProcessInfo keep the default
		/// false.
		/// </summary>
		public bool GetIsCircularReference()
		{
			return m_projectInfos[m_infoIndex].isCircularReference;
		}

		/// <summary>
		/// Positions an enumerator on the first child element of FilenameClashes; returns false
		/// when there are none or when the query fails.
		/// </summary>
		public bool FindFirstFilenameClash()
		{
			try
			{
				XmlNodeList filenameClashList = m_XmlFile.SelectNodes("VBUpgradeSolution/FilenameClashes/*");
				if (filenameClashList != null && filenameClashList.Count > 0)
				{
					m_FilenameClashesNodesEnumerator = filenameClashList.GetEnumerator();
					// MoveNext is what makes Current valid for GetFilenameClash.
					return m_FilenameClashesNodesEnumerator.MoveNext();
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Returns false when FindFirstFilenameClash never created an enumerator.
		/// </summary>
		public bool FindNextFilenameClash()
		{
			return m_FilenameClashesNodesEnumerator != null && m_FilenameClashesNodesEnumerator.MoveNext();
		}

		public string GetFilenameClash()
		{
			try
			{
				// Returns the value of the element's first child node; an element without children
				// makes Item(0) null, and the catch yields "".
				return ((XmlNode) m_FilenameClashesNodesEnumerator.Current).ChildNodes.Item(0).Value;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return "";
		}

		/// <summary>
		/// Starts the walk over the shared files that name the current project as SourceProject
		/// inside the shared-files project Init found.
		/// </summary>
		public bool FindFirstSharedFile(bool shareProjectActive)
		{
			try
			{
                // Read before the null check, so a missing project node or Path attribute ends in
                // the catch and returns false.
                string path = this.m_UpgradingProjectNode.Attributes["Path"].InnerText;
                this.shareProjectActive = shareProjectActive;
				// m_CurSharedFileInd always points at the next file to load, hence the
				// post-increment after each load.
				m_CurSharedFileInd = 0;

				if (this.m_CurSharedProjNode == null)
				{
					return false;
				}

				// Only shared files listing this project's Path as a SourceProject are walked.
				this.m_SharedFileNodes = this.m_CurSharedProjNode.SelectNodes("VBSharedFile[SourceProject='" + path + "']");

				if (this.m_SharedFileNodes != null && this.m_SharedFileNodes.Count > 0)
				{
					this.m_CurSharedFileNode = this.m_SharedFileNodes.Item(this.m_CurSharedFileInd);
					this.m_SharedFileProjectReferences = this.m_CurSharedFileNode.SelectNodes("SourceProject");
					this.m_CurSharedFileInd++;
					return true;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}
			return false;
		}

		/// <summary>
		/// Continues from m_CurSharedFileInd; without a prior successful FindFirstSharedFile the
		/// node list is null and the catch returns false.
		/// </summary>
		public bool FindNextSharedFile()
		{

			try
			{
				if (this.m_CurSharedFileInd < this.m_SharedFileNodes.Count)
				{
					this.m_CurSharedFileNode = this.m_SharedFileNodes.Item(this.m_CurSharedFileInd);
					this.m_SharedFileProjectReferences = this.m_CurSharedFileNode.SelectNodes("SourceProject");
					this.m_CurSharedFileInd++;
					return true;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Output folder for shared files: the shared-files project's OutputPath under the solution
		/// output path.
		/// </summary>
		public string GetSharedOutPath()
		{
			string sharedOutPath;
			
			sharedOutPath = GetAttributeValueSafe(m_CurSharedProjNode, "OutputPath");
			// When the shared project is inactive, the "<shared project name>\" segment is removed
			// so files land outside a project folder; e.g. ProjectName "Shares.vbproj" and
			// OutputPath "Shares\Lib\" give "Lib\".
			if (!shareProjectActive)
			{
				sharedOutPath = sharedOutPath.Replace(GetSharedPrjName() + Conversions.ToString(Path.DirectorySeparatorChar), "");
			}

			return Path.Combine(m_solutionOutPath, sharedOutPath);
		}

		public String GetSolutionOutPath()
		{
			return m_solutionOutPath;
		}

		/// <summary>
		/// Accepts only a non-blank path differing from the current one ignoring case, moves the
		/// support folder to UpgradeSupport under it and returns whether anything changed; requires
		/// m_solutionOutPath to be set by an Init.
		/// </summary>
		public bool SetSolutionOutPath(String solutionOutPath)
		{
			if (solutionOutPath != null && !string.IsNullOrWhiteSpace(solutionOutPath) && !m_solutionOutPath.Equals(solutionOutPath, StringComparison.OrdinalIgnoreCase))
			{
				m_solutionOutPath = solutionOutPath;
				m_solutionSupportPath = Path.Combine(m_solutionOutPath, "UpgradeSupport");
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// These read required elements; a missing element makes Value be read from null, and the
		/// exception propagates to the caller.
		/// </summary>
		public String GetSolutionPrjName()
		{
			return m_XmlFile.SelectSingleNode("VBUpgradeSolution/SolutionProject/@Name").Value;
		}

		public String GetSolutionPrjGuid()
		{
			return m_XmlFile.SelectSingleNode("VBUpgradeSolution/SolutionProject/@Guid").Value;
		}

		//Added to convert old interface members project to global interfaces project
		public String GetGlobalInterfacesPrjName()
		{
			return m_XmlFile.SelectSingleNode("VBUpgradeSolution/GlobalInterfacesProject/@Name").Value;
		}

		//Added to convert old interface members project to global interfaces project
		public String GetGlobalInterfacesPrjGuid()
		{
			return m_XmlFile.SelectSingleNode("VBUpgradeSolution/GlobalInterfacesProject/@Guid").Value;
		}
		
		public String GetSharedFileOutPath()
		{
			return GetSharedOutPath();
		}

		/// <summary>
		/// Loads the master-project map once per object; later calls reuse the cached dictionary
		/// without rereading the file.
		/// </summary>
		public void PreparMasteProjects()
		{
			if (sharedFileMasterProjects == null)
			{
				sharedFileMasterProjects = new Dictionary<string, string>();

                // The file lives in the current user's temp folder; a missing file makes ReadLines
                // throw to the caller.
                IEnumerable<string> lines = File.ReadLines(Path.GetTempPath() + SHARED_FILES_MASTER_PROJECTS_FILE);
                
                foreach (string current in lines)
                {
					// Only the first two fields of a line are used; a line without ';' throws
					// IndexOutOfRangeException and a repeated name makes Add throw
					// ArgumentException.
					string[] NameAndMasterProject = current.Split(new char[]
					{
						';'
					});
					sharedFileMasterProjects.Add(NameAndMasterProject[0], NameAndMasterProject[1]);
				}
			}
		}

		/// <summary>
		/// Looks the name up with the dictionary's default, case-sensitive comparer and returns the
		/// stored value, or the not-specified marker.
		/// </summary>
		public string GetSharedFileMasterProject(String sharedFileName)
		{
			PreparMasteProjects();

			string masterPrjGuid;
			string masterPrj = null;
			if(sharedFileMasterProjects.TryGetValue(sharedFileName, out masterPrj))
			{
				masterPrjGuid = masterPrj;
			}
			else
			{
				masterPrjGuid = MASTER_PROJECT_NOT_SPECIFIED;
			}

			return masterPrjGuid;
		}
		
		/// <summary>
		/// Falls back to the solution name followed by "Shares" when this project has no
		/// shared-files project.
		/// </summary>
		public string GetSharedPrjName()
		{
			if (this.m_CurSharedProjNode != null)
			{
				return Path.GetFileNameWithoutExtension(GetAttributeValueSafe(this.m_CurSharedProjNode, "ProjectName"));
			}
			else
			{
				return m_solutionName + "Shares";
			}
		}

		/// <summary>
		/// Returns "" while the shared project is inactive, so callers treat the files as unowned
		/// by any shared project.
		/// </summary>
		public string GetSharedPrjGuid()
		{
			if (!shareProjectActive)
			{
				return "";
			}
			return GetAttributeValueSafe(this.m_CurSharedProjNode, "ProjectGuid");
		}

		public string GetSharedFileName()
		{
			return GetAttributeValueSafe(this.m_CurSharedFileNode, "FileName");
		}

		/// <summary>
		/// Returns "" when no project has that Name; otherwise TargetGuid when targetGuid is true
		/// and ReferenceGuid when it is false.
		/// </summary>
		public string GetInternalPrjGuid(String PrjName, bool targetGuid)
		{

			if (m_XmlFile.SelectSingleNode("VBUpgradeSolution/VBUpgradeProject[@Name='" + PrjName + "']") == null)
			{
				return "";
			}
			else
			{
				// IIf evaluates both arguments, so both attribute lookups run before one result is
				// chosen.
				return Conversions.ToString(Interaction.IIf(targetGuid, GetAttributeValueSafe(m_XmlFile.SelectSingleNode("VBUpgradeSolution/VBUpgradeProject[@Name='" + PrjName + "']"), "TargetGuid"), GetAttributeValueSafe(m_XmlFile.SelectSingleNode("VBUpgradeSolution/VBUpgradeProject[@Name='" + PrjName + "']"), "ReferenceGuid")));
			}

		}

		public String GetSupportOutPath()
		{
			if (m_solutionSupportPath != null)
			{
				return m_solutionSupportPath;
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Order of preference is the HelpersNamespace attribute, then the solution name, then "".
		/// </summary>
		public String GetHelpersNamespace()
		{
			if (!string.IsNullOrEmpty(m_helpersNamespace))
			{
				return m_helpersNamespace;
			}
			else if (!string.IsNullOrEmpty(m_solutionName))
			{
				return m_solutionName;
			}

			return string.Empty;
		}

		public string GetHelpersIntegrationMode()
		{
			return m_helpersIntegrationMode;
		}

        public string GetNETFrameworkVersion()
        {
            return m_NETFrameworkVersion;
        }

		public string GetCurPreProcessPath()
		{
			if (m_curPreProcessPath != null)
			{
				return m_curPreProcessPath;
			}
			else
			{
				return string.Empty;
			}
		}

		public String GetTargetGuid()
		{
			if (m_curTargetGuid != null)
			{
				return m_curTargetGuid;
			}
			else
			{
				return "";
			}

		}

		/// <summary>
		/// Builds the dynamic reference strings of the current project in document order,
		/// considering only ResolvedReference nodes that have child nodes.
		/// </summary>
		void InitDynamicReferenceInformation()
		{
			m_dynamicRefList = new List<string>();
			XmlNodeList m_references = m_UpgradingProjectNode.SelectNodes("ResolvedReference");
			foreach (XmlNode refNode in m_references)
			{
				// Compared case-sensitively, so only the exact text "true" counts as internal
				// here.
				if (GetAttributeValueSafe(refNode, "Internal").Equals("true"))
				{
					if (refNode.ChildNodes.Count > 0)
					{
						XmlNode internalPrjNode = SelectSingleNode(m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject"), "Path", GetAttributeValueSafe( refNode, "RefId" ).ToString());
						if (internalPrjNode != null)
						{
							if (!string.IsNullOrEmpty(GetAttributeValueSafe(internalPrjNode, "ReferenceGuid")))
							{
								// Internal entry format: ReferenceGuid;<solution source
								// folder><ExeName>; projects without a ReferenceGuid are left out.
								m_dynamicRefList.Add(GetAttributeValueSafe(internalPrjNode, "ReferenceGuid") + ";" + m_solutionSourcePath + GetAttributeValueSafe(internalPrjNode, "ExeName"));
							}
						}
					}
				}
				else
				{
					if (refNode.ChildNodes.Count > 0)
					{
						// External references are matched by RefId against the Guid of
						// ExternalReference elements; the first match is used.
						XmlNode externalRefNode = m_XmlFile.SelectSingleNode("VBUpgradeSolution/ExternalReference[@Guid='" + GetAttributeValueSafe(refNode, "RefId").ToString() + "']");
						if (externalRefNode != null)
						{
								//REFERENCE GUID#MAJOR.MINOR#0#PATH#FRIENDLYNAME
								m_dynamicRefList.Add(
									GetAttributeValueSafe(externalRefNode, "Guid") + "#" +
									GetAttributeValueSafe(externalRefNode, "MajorVersion") + "." + GetAttributeValueSafe(externalRefNode, "MinorVersion") + "#0#" +
									GetAttributeValueSafe(externalRefNode, "AbsolutePath") + "#" + GetAttributeValueSafe(externalRefNode, "FriendlyName"));
						}
					}
				}
			}

			// Marks the list as built and rewinds the item cursor.
			refsInitialized = true;
			m_IndirectReferenceInd = 0;
		}
		
		/// <summary>
		/// Hands out one entry per call in order and returns "" once all are consumed, building the
		/// list on the first call after the four-argument Init.
		/// </summary>
		public String GetIndirectReferencesInformationItem()
		{
			if (!refsInitialized)
			{
				this.InitDynamicReferenceInformation();
			}
			string entry = string.Empty;
			if (m_IndirectReferenceInd < m_dynamicRefList.Count)
			{
				entry = m_dynamicRefList[m_IndirectReferenceInd];
				m_IndirectReferenceInd++;
			}
			return entry;
		}
		
		/// <summary>
		/// Maps a source file to its target folder; e.g. "C:\Src\A\f.cls" with source root
		/// "C:\Src\" and target root "D:\Out" gives "D:\Out\A\", and a file directly in the root
		/// gives "D:\Out\".
		/// </summary>
		public static string targetFileFullPath(string targetFilePath, string sourceRootPath, string targetRootPath)
		{
			// The source root is removed wherever it occurs in the path, not only as a prefix.
			targetFilePath = Path.Combine(targetRootPath, Path.GetDirectoryName(targetFilePath.Replace(sourceRootPath, "")));
			if (!targetFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				targetFilePath += Conversions.ToString(Path.DirectorySeparatorChar);
			}
			return targetFilePath;
		}

		/// <summary>
		/// True only when Settings/BinaryProps exists and its Active attribute is exactly "True",
		/// compared case-sensitively.
		/// </summary>
		public bool IsBinaryPropsActive()
		{
			if (m_UpgradingProjectNode == null)
			{
				return false;
			}

			XmlNode binaryPropsNode = m_UpgradingProjectNode.SelectSingleNode("Settings/BinaryProps");

			if (binaryPropsNode != null)
			{
				return (Operators.CompareString(GetAttributeValueSafe(binaryPropsNode, "Active"), "True", false) == 0);
			}

			return false;
		}

		/// <summary>
		/// Comma-joined Path attributes of the BinaryProps File elements, e.g. "a.frx,b.ctx"; ""
		/// when there are none.
		/// </summary>
		public string GetBinaryPropsFiles()
		{
			XmlNodeList filesNodes = m_UpgradingProjectNode.SelectNodes("Settings/BinaryProps/File");
			String sReturn = "";

			foreach (XmlNode fileNode in filesNodes)
			{
				sReturn = sReturn + GetAttributeValueSafe(fileNode, "Path") + ",";
			}

			// Drops the separator added after the last entry.
			if (sReturn.EndsWith(","))
			{
				sReturn = sReturn.Remove(sReturn.Length - 1);
			}

			return sReturn;
		}

		/// <summary>
		/// Restarts an independent cursor over all VBUpgradeProject elements and returns the first
		/// PreProcessPath.
		/// </summary>
		public string FindFirstPPInfoProjectPath()
		{
			string FindFirstPPInfoProjectPath = "";

			m_vbProjectsIndex = 0;
			m_vbProjects = m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject");

			// The non-short-circuit Or evaluates both sides.
			if (!(Information.IsNothing(m_vbProjects) | m_vbProjects.Count == 0))
			{
				FindFirstPPInfoProjectPath = GetAttributeValueSafe(m_vbProjects.Item(m_vbProjectsIndex), "PreProcessPath");
			}

			// The index always advances, so it points at the next project even when "" was
			// returned.
			m_vbProjectsIndex++;

			return FindFirstPPInfoProjectPath;
		}
		
		/// <summary>
		/// Returns "" both when the list is exhausted and when a project has no PreProcessPath, so
		/// "" alone does not mark the end.
		/// </summary>
		public string FindNextPPInfoProjectPath()
		{
			string FindNextPPInfoProjectPath = "";
			if (m_vbProjects.Count > m_vbProjectsIndex)
			{
				FindNextPPInfoProjectPath = GetAttributeValueSafe(m_vbProjects.Item(m_vbProjectsIndex), "PreProcessPath");
			}
			m_vbProjectsIndex++;

			return FindNextPPInfoProjectPath;
		}

		public string GetUpgradeSolutionPath()
		{
			return m_solutionSourcePath;
		}

		/// <summary>
		/// Builds a bracketed list of the hint's pairs; e.g. Name "a", Value "1" give (segment
		/// (epair "a" "1")), and no document or no pairs give "(segment )".
		/// </summary>
		public string GetUserHints(string userHint)
		{
			string strReturn = "(segment ";

			if (m_XmlFile != null)
			{
				XmlNodeList pairNodes = m_XmlFile.SelectNodes("VBUpgradeSolution/UserHint[@FeatureName='" + userHint + "']/Pair");
				foreach (XmlNode pairNode in pairNodes)
				{
					// Names and values are inserted as they are, with no escaping of quote
					// characters.
					strReturn = strReturn + "(epair \"" + GetAttributeValueSafe(pairNode, "Name") + "\" \"" + GetAttributeValueSafe(pairNode, "Value") + "\")";
				}
			}

			strReturn += ")";

			return strReturn;
		}

		/// <summary>
		/// Same pairs as GetUserHints, each field preceded by a backspace character, e.g.
		/// "\bName\bValue"; "" when there are no pairs.
		/// </summary>
		public string GetUserHintsCPP(string userHint)
		{
			string strReturn = "";

			if (m_XmlFile != null)
			{
				XmlNodeList pairNodes = m_XmlFile.SelectNodes("VBUpgradeSolution/UserHint[@FeatureName='" + userHint + "']/Pair");
				foreach (XmlNode pairNode in pairNodes)
				{
					strReturn = strReturn + '\b' + GetAttributeValueSafe(pairNode, "Name") + '\b' + GetAttributeValueSafe(pairNode, "Value");
				}
			}

			return strReturn;
		}

		/// <summary>
		/// A missing attribute yields "", which lets callers chain string calls; a null node is not
		/// handled and throws.
		/// </summary>
		private string GetAttributeValueSafe(XmlNode node, string attrName)
		{
			XmlAttribute attribute = node.Attributes[attrName];
			if (!Information.IsNothing(attribute))
			{
				return attribute.Value;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Resolves the current project's references into m_resRefList and rewinds the cursor so
		/// the first entry can be read at once.
		/// </summary>
		public bool InitResReferenceInformation()
		{

			try
			{
				m_resRefList = new List<refInfo>();

				// The union query collects both ResolvedReference and ExternalReference children
				// of the project.
				XmlNodeList m_references = m_UpgradingProjectNode.SelectNodes("ResolvedReference|ExternalReference");
				foreach (XmlNode refNode in m_references)
				{
					refInfo refInfo = new refInfo();

					// Compared case-sensitively against "true"; other values take the external
					// branch.
					if (GetAttributeValueSafe(refNode, "Internal").Equals("true"))
					{
						XmlNode internalProject = this.SelectSingleNode(m_XmlFile.SelectNodes("VBUpgradeSolution/VBUpgradeProject"), "Path", GetAttributeValueSafe(refNode, "RefId"));
						if (internalProject != null)
						{
							//It is Internal and has a GUID
							//Example: REFERENCE GUID#1.0#0#.\oc.dll
							if (!string.IsNullOrEmpty(GetAttributeValueSafe(internalProject, "ReferenceGuid")))
							{
								// Internal projects are listed only when they have a
								// ReferenceGuid.
								refInfo.@internal = true;
								refInfo.guid = GetAttributeValueSafe(internalProject, "ReferenceGuid");
								// Example: project Path "P\p.vbp" and ExeName "Bin\x.dll" under
								// "C:\Sol\" give "..\Bin\x.dll", relative to the project file's
								// folder.
								refInfo.path = this.RelativePathTo(Path.Combine(this.m_solutionSourcePath, GetAttributeValueSafe(this.m_UpgradingProjectNode, "Path")), Path.Combine(this.m_solutionSourcePath, GetAttributeValueSafe(internalProject, "ExeName")));
								refInfo.type = GetAttributeValueSafe(refNode, "RefType");
								refInfo.version = GetAttributeValueSafe(internalProject, "MajorVersion") + "." + GetAttributeValueSafe(internalProject, "MinorVersion");
								refInfo.friendlyName = Path.GetFileNameWithoutExtension(GetAttributeValueSafe(internalProject, "ExeName"));
								m_resRefList.Add(refInfo);
							}
						}
					}
					else
					{
						// RefId is preferred; the node's own Guid attribute is used when RefId is
						// empty.
						string external_ProjectGuid = GetAttributeValueSafe(refNode, "RefId");
						string external_MajorVersion = GetAttributeValueSafe(refNode, "MajorVersion");
						string external_MinorVersion = GetAttributeValueSafe(refNode, "MinorVersion");
						
						if(string.IsNullOrEmpty(external_ProjectGuid))
						{
							external_ProjectGuid = GetAttributeValueSafe(refNode, "Guid");
						}

						// Version numbers decide only when several ExternalReference elements
						// share the GUID.
						XmlNode externalRefNode = getCorrectReference(external_ProjectGuid, external_MajorVersion, external_MinorVersion);

						if (externalRefNode != null)
						{
							refInfo.@internal = false;
							refInfo.guid = GetAttributeValueSafe(externalRefNode, "Guid");
							refInfo.path = GetAttributeValueSafe(externalRefNode, "AbsolutePath");
							refInfo.version = GetAttributeValueSafe(externalRefNode, "MajorVersion") + "." + GetAttributeValueSafe(externalRefNode, "MinorVersion");
							refInfo.friendlyName = GetAttributeValueSafe(externalRefNode, "FriendlyName");
							refInfo.type = GetAttributeValueSafe(refNode, "RefType");
							refInfo.DLLPath = GetAttributeValueSafe(externalRefNode, "ManagedDLL");
							refInfo.isManaged = (Operators.CompareString(GetAttributeValueSafe(externalRefNode, "IsManaged"), "true", false) == 0);
							refInfo.XMLPath = GetAttributeValueSafe(externalRefNode, "XMLPath");
							m_resRefList.Add(refInfo);
						}
					}
				}

				m_resRefIndex = 0;

				// Counts the reference nodes found, not the entries added, so it can be true while
				// the list is empty.
				return m_references.Count > 0;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				// Failures are rethrown as a plain Exception carrying only the message, unlike the
				// other methods, which swallow them.
				throw new Exception(exc.Message);
			}
		}

		/// <summary>
		/// Returns the ExternalReference with this GUID; with several, the last one whose
		/// MajorVersion and MinorVersion both match, or null when none matches.
		/// </summary>
		private XmlNode getCorrectReference(string strGuid, string majorVersion, string minorVersion)
		{
			XmlNode refNode = default(XmlNode);
			XmlNodeList list = m_XmlFile.SelectNodes("VBUpgradeSolution/ExternalReference[@Guid='" + strGuid + "']");

			// A lone match is returned whatever its version; with none, the indexer yields null.
			if (list.Count > 1)
			{
				//More than one say Guid
				foreach (XmlNode node in list)
				{
					// Reads the version attributes directly, so an element missing either one
					// throws.
					if (Operators.CompareString(node.Attributes["MajorVersion"].Value, majorVersion, false) == 0 & Operators.CompareString(node.Attributes["MinorVersion"].Value, minorVersion, false) == 0)
					{
						refNode = node;
					}
				}
			}
			else
			{
				// Both comparisons run because the operator does not short-circuit.
				refNode = list[0];
			}
			return refNode;
		}

		/// <summary>
		/// Example: type "Reference" gives "guid#1.0#0#path#name"; any other type gives
		/// "guid#1.0#0#path" without the friendly name.
		/// </summary>
		public string GetResRefInfo()
		{
			string GetResRefInfo = "";

			GetResRefInfo = GetResRefInfo + m_resRefList[m_resRefIndex].guid + "#";
			GetResRefInfo = GetResRefInfo + m_resRefList[m_resRefIndex].version + "#0#";

			// The type test ignores case and accepts "reference" or "dynamic".
			if (m_resRefList[m_resRefIndex].type.ToLower().Equals("reference") | m_resRefList[m_resRefIndex].type.ToLower().Equals("dynamic"))
			{
				GetResRefInfo = GetResRefInfo + m_resRefList[m_resRefIndex].path + "#";
				GetResRefInfo = GetResRefInfo + m_resRefList[m_resRefIndex].friendlyName;
			}
			else
			{
				GetResRefInfo = GetResRefInfo + m_resRefList[m_resRefIndex].path;
			}

			return GetResRefInfo;
		}

		/// <summary>
		/// Reads the entry under m_resRefIndex; an index past the end throws, and that exception is
		/// not caught.
		/// </summary>
		public string GetXMLPath()
		{
			if (m_resRefList[m_resRefIndex].type != null)
			{
				return m_resRefList[m_resRefIndex].XMLPath;
			}
			else
			{
				return "";
			}

		}

		/// <summary>
		/// A null list yields false; an index past the end of a non-null list throws.
		/// </summary>
		public bool IsRefInternal()
		{
			if (m_resRefList != null)
			{
				return m_resRefList[m_resRefIndex].@internal;
			}
			else
			{
				return false;
			}

		}

		public bool IsManaged()
		{
			if (m_resRefList != null)
			{
				return m_resRefList[m_resRefIndex].isManaged;
			}
			else
			{
				return false;
			}

		}

		public string GetRefType()
		{
			if (m_resRefList[m_resRefIndex].type != null)
			{
				return m_resRefList[m_resRefIndex].type;
			}
			else
			{
				return "";
			}

		}

		/// <summary>
		/// Pre-increments, since the first entry is read right after InitResReferenceInformation;
		/// the expected loop is init, read, FindNextReference, read.
		/// </summary>
		public bool FindNextReference()
		{
			try
			{
				// The index keeps growing on calls after the end, and each such call returns
				// false.
				m_resRefIndex++;
				if (m_resRefIndex < m_resRefList.Count)
				{
					return true;
				}
				else
				{
					return false; //Finished
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Value type: InitResReferenceInformation fills a local copy and stores it into the list.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public struct refInfo
		{
			public string type;
			public string guid;
			public string path;
			public string version;
			public string friendlyName;
			public bool @internal;
			public string DLLPath;
			public bool isManaged;
			public string XMLPath;
		}

		#region Relative/Absolute Path methods
        /// <summary> 
        /// Creates a relative path from one file or folder to another. 
        /// </summary> 
        /// <param name="fromDirectory">Contains the directory that defines the start of the relative path.</param> 
        /// <param name="toPath">Contains the path that defines the endpoint of the relative path.</param> 
        /// <returns>The relative path from the start directory to the end path.</returns> 
        /// <exception cref="ArgumentNullException"></exception> 
        string RelativePathTo(string fromDirectory, string toPath)
		{
            if (fromDirectory == null)
            {
                throw new System.ArgumentNullException("fromDirectory"); 
            }
            if (toPath == null)
            {
                throw new System.ArgumentNullException("toPath"); 
            }

			// fromDirectory is treated as a file path, so its folder is the start; "C:\A\B" starts
			// from "C:\A".
			fromDirectory = Path.GetDirectoryName(fromDirectory);

			// With relative paths both roots are "", so they compare equal.
			if (Operators.CompareString(Path.GetPathRoot(fromDirectory), Path.GetPathRoot(toPath), false) != 0)
			{
				// Cannot do relativepath and return the complete toPath
				return toPath;
			}
			else
			{
				StringCollection relativePath = new StringCollection();
				// A trailing separator yields an empty last segment, which the loops below treat
				// specially.
				string[] fromDirectories = fromDirectory.Split(new char[] { Path.DirectorySeparatorChar });
				string[] toDirectories = toPath.Split(new char[] { Path.DirectorySeparatorChar });

				//Get the shortest of the two paths
				int length = Math.Min(fromDirectories.Length, toDirectories.Length);

				//Use to determine where in the loop we exited
				int lastCommonRoot = -1;

				//Find common root
				for (int x = 0; x < length; x++)
				{
					// Segments compare case-sensitively, so "Sol" and "sol" end the common prefix.
					if (Strings.StrComp(fromDirectories[x], toDirectories[x], CompareMethod.Binary) != 0)
						break;
					lastCommonRoot = x;
				}

				//If we didn't find a common prefix then return the complete toPath
				if (lastCommonRoot == -1)
				{
					// No shared first segment returns toPath unchanged.
					return toPath;
				}

				//Add relative folders in from path
				for (int x = lastCommonRoot + 1; x < unchecked(fromDirectories.Length); x++)
				{
					// Empty segments add no "..".
					if (fromDirectories[x].Length > 0)
					{
						relativePath.Add("..");
					}
				}

				//Add to folders to path
				for (int x = lastCommonRoot + 1; x < unchecked(toDirectories.Length); x++)
				{
					// Includes a trailing empty segment, which turns into a trailing separator
					// when joined.
					relativePath.Add(toDirectories[x]);
				}

				//Create relative path
				string returnValue = "";

				// Joins the parts with separators between them, e.g. "..", "B", "" giving "..\B\".
				for (int x = 0; x < unchecked(relativePath.Count); x++)
				{
					returnValue += relativePath[x];
					if (x != unchecked(relativePath.Count - 1))
					{
						returnValue += Conversions.ToString(Path.DirectorySeparatorChar);
					}
				}

				return returnValue;
			}
		}

        /// <summary> 
        /// Builds an absolute path from a base path and a relative path. 
        /// </summary> 
        /// <param name="basePath">The base path where the relative path will be based on.</param> 
        /// <param name="relativePath">Contains the path that defines the endpoint of the relative path.</param> 
        /// <returns>An absolute path.</returns> 
        string BuildAbsolutePath(string basePath, string relativePath)
		{
			// A rooted path is returned as it is, without the trailing separator added below.
			if (Path.IsPathRooted(relativePath))
			{
				return relativePath;
			}

			// GetDirectoryName of "C:\Sol\" is "C:\Sol", so a base ending in a separator counts as
			// the folder itself.
			string[] basePaths = Path.GetDirectoryName(basePath).Split(new char[] { Path.DirectorySeparatorChar });
			string[] relativePaths = relativePath.Split(new char[] { Path.DirectorySeparatorChar });

			string returnValue = "";
			int rel = 0;

			//Find the amount of subfolders where going up the hierarchy
			for (int i = 0; i < unchecked(relativePaths.Length); i++)
			{
				// Only leading ".." segments are counted; later ones are copied through.
				if (!(relativePaths[i].Equals("..")))
				{
					break;
				}
				rel++;
			}

			// The first base segment is always kept, so extra ".." segments cannot climb above it.
			returnValue = returnValue + basePaths[0] + Conversions.ToString(Path.DirectorySeparatorChar);

			// Drops one base folder per leading "..".
			for (int i = 1; i < unchecked(basePaths.Length - rel); i++)
			{
				if (!string.IsNullOrEmpty(basePaths[i]))
				{
					returnValue = returnValue + basePaths[i] + Conversions.ToString(Path.DirectorySeparatorChar);
				}
			}

			// Example: base "C:\Sol\" with "..\Out\" gives rel 1 and "C:\Out\"; with "Out" it
			// gives "C:\Sol\Out\".
			for (int i = rel; i < unchecked(relativePaths.Length); i++)
			{
				if (!string.IsNullOrEmpty(relativePaths[i]))
				{
					returnValue = returnValue + relativePaths[i] + Conversions.ToString(Path.DirectorySeparatorChar);
				}
			}

			// Every non-rooted result ends with a separator.
			return returnValue;
		}
		#endregion 
	} 
}
