/*
 * Models the references of VB6 projects during migration analysis. ProcessedReference wraps one
 * declared reference and resolves it against its binary, the registry TypeLib entries, the
 * solution's projects and TLB-manager lookups, recording the outcome in a status. ReferenceGroup
 * collects ProcessedReferences judged to be the same library, keeps them sorted by score and turns
 * the best one into an IReference. ReferenceGroups chooses the group for each reference by its
 * Guid, Path and MajorVersion, read at the moment it is added, so resolution has to happen before
 * adding for those values to count. LOCCounts is a separate tally of line counts by kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zenletia.VBUpgrade;
using Zenletia.VBUMKernel.Interfaces;


using VBUC.Telemetry;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	/// <summary>
	/// Holds line counts for one file or, combined through operator +, a running total; every
	/// counter starts at zero through Reset.
	/// </summary>
	public class LOCCounts
	{
		public int FileCount
		{
			get;
			set;
		}
		public int VB6Code
		{
			get;
			set;
		}
		public int VB6Design
		{
			get;
			set;
		}
		public int VBScript
		{
			get;
			set;
		}
		public int HTMLCode
		{
			get;
			set;
		}
		public int JavaScript
		{
			get;
			set;
		}
		public int Comments
		{
			get;
			set;
		}
		public int Blanks
		{
			get;
			set;
		}
		public LOCCounts()
		{
			this.Reset();
		}
		/// <summary>
		/// Zeroes every counter, including FileCount, so an instance can be reused for a new tally.
		/// </summary>
		public void Reset()
		{
			this.FileCount = 0;
			this.VB6Code = 0;
			this.VB6Design = 0;
			this.VBScript = 0;
			this.HTMLCode = 0;
			this.JavaScript = 0;
			this.Comments = 0;
			this.Blanks = 0;
		}
		/// <summary>
		/// Value equality over all eight counters; any object that is not a LOCCounts, including
		/// null, compares unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is LOCCounts))
			{
				result = false;
			}
			else
			{
				LOCCounts other = obj as LOCCounts;
				result = (this.FileCount == other.FileCount && this.VB6Code == other.VB6Code && this.VB6Design == other.VB6Design && this.VBScript == other.VBScript && this.HTMLCode == other.HTMLCode && this.JavaScript == other.JavaScript && this.Comments == other.Comments && this.Blanks == other.Blanks);
			}
			return result;
		}
		/// <summary>
		/// Counts only VB6 code, VB6 designer and VBScript lines; HTML, JavaScript, comments and
		/// blanks are left out. For example 100 code, 20 design and 5 script lines give 125.
		/// </summary>
		public int GetEffectiveLines()
		{
			return this.VB6Code + this.VB6Design + this.VBScript;
		}
		/// <summary>
		/// Combines all eight counters with XOR, negating every second one, so instances that are
		/// Equal always produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return this.FileCount ^ -this.VB6Code ^ this.VB6Design ^ -this.VBScript ^ this.HTMLCode ^ -this.JavaScript ^ this.Comments ^ -this.Blanks;
		}
		/// <summary>
		/// Field-by-field copy, so later changes to either instance do not affect the other.
		/// </summary>
		public LOCCounts Clone()
		{
			return new LOCCounts
			{
				FileCount = this.FileCount,
				VB6Code = this.VB6Code,
				VB6Design = this.VB6Design,
				VBScript = this.VBScript,
				HTMLCode = this.HTMLCode,
				JavaScript = this.JavaScript,
				Comments = this.Comments,
				Blanks = this.Blanks
			};
		}

		/// <summary>
		/// Returns a new instance summed field by field without changing either operand; a null
		/// operand throws NullReferenceException when its fields are read.
		/// </summary>
		public static LOCCounts operator +(LOCCounts a, LOCCounts b)
		{
			return new LOCCounts
			{
				FileCount = a.FileCount + b.FileCount,
				VB6Code = a.VB6Code + b.VB6Code,
				VB6Design = a.VB6Design + b.VB6Design,
				VBScript = a.VBScript + b.VBScript,
				HTMLCode = a.HTMLCode + b.HTMLCode,
				JavaScript = a.JavaScript + b.JavaScript,
				Comments = a.Comments + b.Comments,
				Blanks = a.Blanks + b.Blanks
			};
		}
		/// <summary>
		/// True only when all eight counters are zero, which is the state after construction or
		/// Reset.
		/// </summary>
		public bool IsEmpty()
		{
			return this.FileCount == 0 && this.VB6Code == 0 && this.VB6Design == 0 && this.VBScript == 0 && this.HTMLCode == 0 && this.JavaScript == 0 && this.Comments == 0 && this.Blanks == 0;
		}
	}
	/// <summary>
	/// Tracks one declared reference of a project while it is resolved. Values come from three
	/// sources: what the reference declared (original fields), what was read from its binary
	/// (binary fields) and what the registry TypeLib entry gave (registry fields). The public
	/// getters choose among these sources, so resolution changes what they return without touching
	/// the declared values.
	/// </summary>
	public class ProcessedReference
	{
		/// <summary>
		/// Matches a version made only of decimal digits on each side of one dot, such as 2.10;
		/// version strings that do not match are parsed as hexadecimal by the
		/// GetKey*ParsedFromValue helpers.
		/// </summary>
		private static Regex intVersion = new Regex("^[0-9]+[.][0-9]+$", RegexOptions.Compiled);
		private VBSolution solution;
		private TUpgradeProject parentProject;
		private IReference originalReference;
		private string referenceType;
		private string originalPath;
		private string originalBinPath;
		private string originalSubReference;
		private string originalGuid;
		private string originalMajorVersion;
		private string originalMinorVersion;
		private string originalVersion;
		private string originalName;
		private string originalBinaryName;
		/// <summary>
		/// Filled from the referenced binary by SetBinaryInfoFromPath; they stay null until that
		/// succeeds.
		/// </summary>
		private string binaryGuid;
		private string binaryName;
		private string binaryMajorVersion;
		private string binaryMinorVersion;
		/// <summary>
		/// Filled from the TypeLib registry entry by SetRegistryInfoFromGuid and preferred over the
		/// original and binary values by the getters.
		/// </summary>
		private string registryPath;
		private string registryName;
		private string registryMajorVersion;
		private string registryMinorVersion;
		private bool isInternal;
		private string internalProjectPath;
		/// <summary>
		/// Set by the resolve methods, sometimes combined with |, and read by the group sorter and
		/// by ReferenceGroup.Reference.
		/// </summary>
		private ReferenceStatus status;
		/// <summary>
		/// Has a setter so that ReferenceGroup.Resolved can change the chosen member's type to
		/// object.
		/// </summary>
		public string ReferenceType
		{
			get
			{
				return this.referenceType;
			}
			set
			{
				this.referenceType = value;
			}
		}
		/// <summary>
		/// An external reference copies its declared path, GUID, versions and name, and its binary
		/// name is the file-name part of the declared path. Any other reference gets empty values
		/// and the type dynamic-reference; originalBinPath and originalBinaryName are left null in
		/// that case.
		/// </summary>
		public ProcessedReference(VBSolution solution, TUpgradeProject project, IReference reference)
		{
			this.solution = solution;
			this.parentProject = project;
			this.originalReference = reference;
			if (reference is TExternalReference)
			{
				TExternalReference tExternalReference = (TExternalReference)reference;
				this.originalPath = tExternalReference.AbsolutePath;
				this.originalBinPath = string.Empty;
				this.originalSubReference = tExternalReference.SubReference;
				this.originalGuid = tExternalReference.Guid;
				this.originalMajorVersion = tExternalReference.MajorVersion;
				this.originalMinorVersion = tExternalReference.MinorVersion;
				this.originalVersion = tExternalReference.Version;
				this.originalName = tExternalReference.FriendlyName;
				this.originalBinaryName = System.IO.Path.GetFileName(tExternalReference.AbsolutePath);
				this.referenceType = tExternalReference.RefType;
			}
			else
			{
				this.originalPath = string.Empty;
				this.originalSubReference = string.Empty;
				this.originalGuid = string.Empty;
				this.originalMajorVersion = string.Empty;
				this.originalMinorVersion = string.Empty;
				this.originalVersion = string.Empty;
				this.originalName = string.Empty;
				this.referenceType = "dynamic-reference";
			}
			this.isInternal = false;
			this.internalProjectPath = "";
		}
		public TUpgradeProject ParentProject
		{
			get
			{
				return this.parentProject;
			}
		}
		public IReference OriginalReference
		{
			get
			{
				return this.originalReference;
			}
		}
		/// <summary>
		/// Binary GUID first, then the declared GUID, and the Path when neither is set, so a
		/// reference without any GUID is keyed by its path in ReferenceGroups.
		/// </summary>
		public string Guid
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.binaryGuid))
				{
					result = this.binaryGuid;
				}
				else
				{
					if (string.IsNullOrEmpty(this.originalGuid))
					{
						result = this.Path;
					}
					else
					{
						result = this.originalGuid;
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Registry value first, then binary, then declared; MinorVersion and FriendlyName use the
		/// same order.
		/// </summary>
		public string MajorVersion
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.registryMajorVersion))
				{
					result = this.registryMajorVersion;
				}
				else
				{
					if (!string.IsNullOrEmpty(this.binaryMajorVersion))
					{
						result = this.binaryMajorVersion;
					}
					else
					{
						result = this.originalMajorVersion;
					}
				}
				return result;
			}
		}
		public string MinorVersion
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.registryMinorVersion))
				{
					result = this.registryMinorVersion;
				}
				else
				{
					if (!string.IsNullOrEmpty(this.binaryMinorVersion))
					{
						result = this.binaryMinorVersion;
					}
					else
					{
						result = this.originalMinorVersion;
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Registry path first, then the project executable path set by ResolveVBP, then the
		/// declared or resolved originalPath.
		/// </summary>
		public string Path
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.registryPath))
				{
					result = this.registryPath;
				}
				else
				{
					if (!string.IsNullOrEmpty(this.originalBinPath))
					{
						result = this.originalBinPath;
					}
					else
					{
						result = this.originalPath;
					}
				}
				return result;
			}
		}
		public string FriendlyName
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.registryName))
				{
					result = this.registryName;
				}
				else
				{
					if (!string.IsNullOrEmpty(this.binaryName))
					{
						result = this.binaryName;
					}
					else
					{
						result = this.originalName;
					}
				}
				return result;
			}
		}
		public ReferenceStatus Status
		{
			get
			{
				return this.status;
			}
		}
		public bool IsInternal
		{
			get
			{
				return this.isInternal;
			}
		}
		/// <summary>
		/// Path of the matching solution project; empty until checkIsInternal finds one.
		/// </summary>
		public string InternalProjectPath
		{
			get
			{
				return this.internalProjectPath;
			}
		}
		/// <summary>
		/// Marks this reference as pointing at a project of the solution. Only DRARIFENProject
		/// instances are checked, and once set the flag is not cleared by later calls. A match is
		/// any of: the project's ReferenceGuid equals the declared or binary GUID, its executable
		/// path equals originalBinPath or registryPath, or its FullPath equals originalPath.
		/// </summary>
		public void checkIsInternal(TUpgradeProject internalProject)
		{
			if (!this.isInternal && internalProject is DRARIFENProject)
			{
				DRARIFENProject drariFenProject = (DRARIFENProject)internalProject;
				string exePath = string.Empty;
				if (!string.IsNullOrEmpty(drariFenProject.ExeName))
				{
					string exeRoot = "";
					try
					{
						// Raises the private static MaxPath field of System.IO.Path through
						// reflection before calling GetPathRoot; if the field is absent or any
						// step throws, exeRoot stays empty and the name is treated as relative.
						FieldInfo field = typeof(System.IO.Path).GetField("MaxPath", BindingFlags.Static | BindingFlags.NonPublic);
						field.SetValue(null, 32000);
						exeRoot = System.IO.Path.GetPathRoot(drariFenProject.ExeName);
					}
					catch (Exception)
					{
						exeRoot = "";
					}

					// A rooted ExeName is used as is; a relative one is joined to the project
					// folder, so App.exe with SourcePath C:\src becomes C:\src\App.exe.
					if (exeRoot.Length > 0)
					{
						exePath = drariFenProject.ExeName;
					}
					else
					{
						// VB6 standard allows the ExeName property to be specified without the full path
						// when it's supposed to be assumed that the .vbp location is the same as the .exe 
						exePath = System.IO.Path.Combine(drariFenProject.SourcePath, drariFenProject.ExeName);
					}
				}

				// An empty ReferenceGuid or empty executable path is skipped so two empty values
				// cannot count as a match; the FullPath comparison has no such guard.
				if ((drariFenProject.ReferenceGuid.Length > 0 && (drariFenProject.ReferenceGuid == this.originalGuid || drariFenProject.ReferenceGuid == this.binaryGuid)) || (exePath.Length > 0 && (exePath == this.originalBinPath || exePath == this.registryPath)) || drariFenProject.FullPath == this.originalPath)
				{
					this.isInternal = true;
					this.internalProjectPath = internalProject.Path;
				}
			}
		}
		/// <summary>
		/// Entry point of resolution: external references go through the reference-type dispatch
		/// and dynamic references start from their ClassId; any other IReference leaves status
		/// unchanged.
		/// </summary>
		public void Solver()
		{
			if (this.originalReference is TExternalReference)
			{
				this.SolverOriginalReference();
			}
			else
			{
				if (this.originalReference is TDynamicReference)
				{
					this.SolverOriginalCreateObject();
				}
			}
		}
		/// <summary>
		/// Reads GUID, versions and name from the binary at originalPath through GetBinaryInfo and
		/// stores them in the binary fields; returns false and leaves them untouched when nothing
		/// is read.
		/// </summary>
		private bool SetBinaryInfoFromPath(string path, string subRef)
		{
			bool result = false;
			TExternalReference binaryInfo = GetBinaryInfo.TryToGetBinaryInfo(this.originalPath, this.originalSubReference);
			if (binaryInfo != null)
			{
				this.binaryGuid = binaryInfo.Guid;
				this.binaryMajorVersion = binaryInfo.MajorVersion;
				this.binaryMinorVersion = binaryInfo.MinorVersion;
				this.binaryName = binaryInfo.FriendlyName;
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Looks up the TypeLib registry entry for the GUID and copies its versions, name and path
		/// into the registry fields; returns false and leaves them untouched when the lookup
		/// returns null, which includes a lookup that threw.
		/// </summary>
		private bool SetRegistryInfoFromGuid(string guid, string binaryName, string major, string minor)
		{
			bool result = false;
			TExternalReference referenceInfoFromTypeLibGuid = ProcessedReference.GetReferenceInfoFromTypeLibGuid(guid, binaryName, major, minor, "");
			if (referenceInfoFromTypeLibGuid != null)
			{
				this.registryMajorVersion = referenceInfoFromTypeLibGuid.MajorVersion;
				this.registryMinorVersion = referenceInfoFromTypeLibGuid.MinorVersion;
				this.registryName = referenceInfoFromTypeLibGuid.FriendlyName;
				this.registryPath = referenceInfoFromTypeLibGuid.AbsolutePath;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Replaces originalPath with what the missing-references service returns for the binary
		/// name and the current version written as Major.Minor, for example 2.1; does nothing when
		/// there is no binary name.
		/// </summary>
		internal void setPathResolved()
		{
			if (!string.IsNullOrWhiteSpace(this.originalBinaryName))
			{
				this.originalPath = Zenletia.VBUMKernel.SolutionManagement.ReferenceTLBManagerForMissingReferencesFromService.Instance.GetReference(this.originalBinaryName, String.Format("{0}.{1}", this.MajorVersion, this.MinorVersion));
			}
		}

		/// <summary>
		/// Resolves from a file on disk. A registry hit gives FullResolved if the file exists and
		/// None otherwise; a miss with a readable binary retries with the declared GUID and gives
		/// FullResolved on a hit; otherwise the result is PathResolved if the binary was read, else
		/// None.
		/// </summary>
		private void ResolveByPath(string path)
		{
			bool pathResolved = false;
			GetBinaryInfo.TryToGetBinaryInfo(path, this.originalSubReference);
			// Lookup keys start as the declared values; lookupGuid switches to the binary GUID
			// when the binary can be read.
			string lookupGuid = this.originalGuid;
			string declaredMajor = this.originalMajorVersion;
			string declaredMinor = this.originalMinorVersion;
			string declaredBinaryName = this.originalBinaryName;
			bool binaryRead = false;
			if (this.SetBinaryInfoFromPath(this.originalPath, this.originalSubReference))
			{
				pathResolved = true;
				lookupGuid = this.binaryGuid;
				binaryRead = true;
			}
			if (this.SetRegistryInfoFromGuid(lookupGuid, declaredBinaryName, declaredMajor, declaredMinor))
			{
				// A registry path that does not exist on disk is replaced by the path being
				// resolved, so Path points at the file this method was given.
				if (!File.Exists(this.registryPath))
				{
					this.registryPath = path;
				}
				this.originalPath = path;
				if (File.Exists(this.originalPath))
				{
					pathResolved = true;
					this.status = ReferenceStatus.FullResolved;
				}
				else
				{
					this.status = ReferenceStatus.None;
				}
			}
			else
			{
				if (binaryRead && this.SetRegistryInfoFromGuid(this.originalGuid, declaredBinaryName, declaredMajor, declaredMinor))
				{
					this.originalPath = path;
					this.status = ReferenceStatus.FullResolved;
				}
				else
				{
					if (pathResolved)
					{
						this.status = ReferenceStatus.PathResolved;
					}
					else
					{
						this.status = ReferenceStatus.None;
					}
				}
			}
		}
		/// <summary>
		/// Resolves from the registry alone. A hit sets GuidResolved, then adds PathResolved if the
		/// registry path is a file, or if joining it with the declared binary name gives an
		/// existing file, which then becomes the registry path. If no file is found the declared
		/// path is cleared and status drops to None; a registry miss leaves status unchanged.
		/// </summary>
		private void ResolveByRegistry()
		{
			if (this.SetRegistryInfoFromGuid(this.originalGuid, this.originalBinaryName, this.originalMajorVersion, this.originalMinorVersion))
			{
				this.status = ReferenceStatus.GuidResolved;
                if (System.IO.File.Exists(this.registryPath))
				{
					if (this.OriginalReference is TExternalReference)
					{
						TExternalReference referenceProject = this.OriginalReference as TExternalReference;
						// Writes the found path back into the declared external reference, so that
						// object carries the registry location from here on.
						referenceProject.AbsolutePath = this.registryPath;
					}
					this.status |= ReferenceStatus.PathResolved;
				}
				else
				{
					if (System.IO.File.Exists(System.IO.Path.Combine(this.registryPath, this.originalBinaryName)))
					{
						this.registryPath = System.IO.Path.Combine(this.registryPath, this.originalBinaryName);
						this.status |= ReferenceStatus.PathResolved;
					}
					else
					{
						this.originalPath = string.Empty;
						this.status = ReferenceStatus.None;
					}
				}
			}
		}
		/// <summary>
		/// Resolves a project reference by finding the solution project whose SourcePath and Path,
		/// joined as plain strings, equal the declared path. For a DRARIFENProject its reference
		/// GUID, versions, name and executable path replace the declared values, and GuidResolved
		/// and PathResolved are added when the GUID is non-empty and the executable exists. No
		/// match sets Error; a match that is not a DRARIFENProject leaves status unchanged.
		/// </summary>
		private void ResolveVBP()
		{
			bool found = false;
			using (IEnumerator<TUpgradeProject> enumerator = this.solution.Projects.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TUpgradeProject current = enumerator.Current;
					if (current.SourcePath + current.Path == this.originalPath)
					{
						if (current is DRARIFENProject)
						{
							DRARIFENProject drariFenProject = (DRARIFENProject)current;
							this.originalGuid = drariFenProject.ReferenceGuid;
							this.originalMajorVersion = drariFenProject.MajorVersion;
							this.originalMinorVersion = drariFenProject.MinorVersion;
							this.originalName = drariFenProject.Name;
							if (!string.IsNullOrEmpty(drariFenProject.ExeName))
							{
								if (System.IO.Path.GetPathRoot(drariFenProject.ExeName).Length > 0)
								{
									this.originalBinPath = drariFenProject.ExeName;
								}
								else
								{
									this.originalBinPath = System.IO.Path.Combine(drariFenProject.SourcePath, drariFenProject.ExeName);
								}
							}
							if (this.originalGuid.Length > 0)
							{
								this.status |= ReferenceStatus.GuidResolved;
							}
							if (System.IO.File.Exists(this.originalBinPath))
							{
								this.status |= ReferenceStatus.PathResolved;
							}
						}
						found = true;
						break;
					}
				}
			}
			if (!found)
			{
				this.status = ReferenceStatus.Error;
			}
		}
		/// <summary>
		/// Only references with a declared GUID are resolved; others get None. Attempts run in
		/// order and each later one runs only while status is still None: by path or registry, then
		/// by a path built relative to the project, then the TLB manager.
		/// </summary>
		private void ResolveExternalReference()
		{
			if (this.originalGuid.Length > 0)
			{
				// Kept so the TLB fallback below does not restart resolution with the same path it
				// started from.
				string requestedPath = this.originalPath;
				// A declared path containing a backslash that exists on disk is resolved from the
				// file; anything else, including a bare file name, goes to the registry.
				if (this.originalPath.Contains("\\") && System.IO.File.Exists(this.originalPath))
				{
					this.ResolveByPath(this.originalPath);
				}
				else
				{
					this.ResolveByRegistry();
				}
				// A bare file name such as Lib.dll is retried with an absolute path built by
				// Utils.BuildAbsolutePath from the solution source path joined with the project
				// path.
				if (this.status == ReferenceStatus.None && !this.originalPath.Contains("\\"))
				{
					this.ResolveByPath(Utils.BuildAbsolutePath(System.IO.Path.Combine(this.ParentProject.Solution.SourcePath, this.ParentProject.Path), this.originalPath));
				}
				if (this.status == ReferenceStatus.None)
				{
					// The last fallback is the TLB manager. A hit other than the path already being
					// resolved restarts resolution with that path, which can recurse through this
					// method again, and the registry path is then cleared.
					string tlbPath = ReferenceTLBManager.Instance.GetReference(this.originalGuid);
					if (tlbPath.Length > 0 && tlbPath != requestedPath)
					{
						this.originalPath = tlbPath;
						this.SolverOriginalReference();
						this.registryPath = "";
					}
					else
					{
						if (string.IsNullOrEmpty(this.originalGuid))
						{
							this.originalGuid = this.originalPath;
						}
						if (string.IsNullOrEmpty(this.originalPath))
						{
							this.originalPath = this.originalName;
						}
					}

                }

                // Runs after the TLB fallback, so a reference resolved by the restarted pass is
                // not reported; one still at None is sent to the missing-references service with
                // its binary name and declared version.
                if (status == ReferenceStatus.None)
                {
                    ReferenceTLBManagerForMissingReferencesFromService.Instance.SaveReference(this.originalBinaryName, this.originalVersion);
                }

			}
			else
			{
				this.status = ReferenceStatus.None;
			}
		}
		/// <summary>
		/// Dispatches on the reference type string: library and object types go to
		/// ResolveExternalReference; project types need a path with a case-sensitive .vbp ending
		/// and otherwise become Error, with the path copied into an empty GUID and name so the
		/// entry still has identifiers. Any other type string leaves status unchanged.
		/// </summary>
		private void SolverOriginalReference()
		{
			if (this.referenceType == "reference" || this.referenceType == "object" || this.referenceType == "dynamic-reference")
			{
				this.ResolveExternalReference();
			}
			else
			{
				if (this.referenceType == "project-reference" || this.referenceType == "project-object")
				{
					if (this.originalPath.EndsWith(".vbp"))
					{
						this.ResolveVBP();
					}
					else
					{
						this.status = ReferenceStatus.Error;
						if (string.IsNullOrEmpty(this.originalGuid))
						{
							this.originalGuid = this.originalPath;
						}
						if (string.IsNullOrEmpty(this.originalName))
						{
							this.originalName = this.originalPath;
						}
					}
				}
			}
		}
		/// <summary>
		/// Resolves a dynamic reference from its ClassId. The ProgID lookup gives the TypeLib GUID,
		/// server executable, library name and versions; with a GUID the registry entry supplies
		/// path, GUID and versions, and resolution continues as an external reference of type
		/// dynamic-reference. If that registry lookup returns null, nothing else is set.
		/// </summary>
		private void SolverOriginalCreateObject()
		{
			string classId = ((TDynamicReference)this.originalReference).ClassId;
			string[] progIdParts = classId.Split(new char[]
			{
				'.'
			});
			string major = "";
			string minor = "";
			if (progIdParts.Length == 3)
			{
				major = progIdParts[2];
			}
			if (progIdParts.Length == 4)
			{
				major = progIdParts[2];
				minor = progIdParts[3];
			}
            string serverExe;
			string libraryName;
			this.originalGuid = TUpgradeProject.GetProjectTypeLibGuidProgID(classId, out serverExe, out libraryName, out major, out minor);
			if (this.originalGuid.Length > 0)
			{
				TExternalReference referenceInfoFromTypeLibGuid = ProcessedReference.GetReferenceInfoFromTypeLibGuid(this.originalGuid, libraryName, major, minor, "");
				if (referenceInfoFromTypeLibGuid != null)
				{
					if (string.IsNullOrEmpty(referenceInfoFromTypeLibGuid.AbsolutePath))
					{
						// When the registry gives no path, the server executable from the ProgID lookup
						// is stored as the path.
						referenceInfoFromTypeLibGuid.AbsolutePath = serverExe;
					}
					this.originalPath = referenceInfoFromTypeLibGuid.AbsolutePath;
					this.originalGuid = referenceInfoFromTypeLibGuid.Guid;
					this.originalMajorVersion = referenceInfoFromTypeLibGuid.MajorVersion;
					this.originalMinorVersion = referenceInfoFromTypeLibGuid.MinorVersion;
					this.SolverOriginalReference();
				}
			}
			else
			{
				// Without a GUID the reference is an Error, and the ClassId fills any empty GUID,
				// name and path so grouping and reports still have values to show.
				this.status = ReferenceStatus.Error;
				if (string.IsNullOrEmpty(this.originalGuid))
				{
					this.originalGuid = classId;
				}
				if (string.IsNullOrEmpty(this.originalName))
				{
					this.originalName = classId;
				}
				if (string.IsNullOrEmpty(this.Path))
				{
					this.originalPath = classId;
				}
			}
		}
		/// <summary>
		/// Column names for the diagnostic row built by GetInfo.
		/// </summary>
		public static string[] GetInfoHearder()
		{
			return new string[]
			{
				"kind",
				"Status",
				"referenceInfo",
				"originalGuid",
				"originalMajorVersion",
				"originalMinorVersion",
				"originalPath",
				"originalName",
				"binaryGuid",
				"binaryMajorVersion",
				"binaryMinorVersion",
				"binaryName",
				"registryName",
				"registryMajorVersion",
				"registryMinorVersion",
				"registryPath",
				"ParentProject.Name",
				"ParentProject.Path"
			};
		}
		/// <summary>
		/// Builds one diagnostic row: the reference kind, status, ProgID text for dynamic
		/// references, then the stored original, binary and registry values and the parent project.
		/// Names are wrapped in double quotes so commas inside them survive a comma-joined line.
		/// </summary>
		public string[] GetInfo()
		{
			string kind = "Unknown";
			string referenceInfo = "";
			if (this.originalReference is TExternalReference)
			{
				kind = "TExternalReference";
				referenceInfo = "";
			}
			else
			{
				if (this.originalReference is TDynamicReference)
				{
					TDynamicReference tDynamicReference = (TDynamicReference)this.originalReference;
					kind = "TDynamicReference";
					referenceInfo = "ProgId: " + tDynamicReference.ClassId;
				}
			}
			return new string[]
			{
				kind,
				this.Status.ToString(),
				referenceInfo,
				this.referenceType,
				this.originalGuid,
				this.originalMajorVersion,
				this.originalMinorVersion,
				this.originalPath,
				"\"" + this.originalName + "\"",
				this.binaryGuid,
				this.binaryMajorVersion,
				this.binaryMinorVersion,
				"\"" + this.binaryName + "\"",
				"\"" + this.registryName + "\"",
				this.registryMajorVersion,
				this.registryMinorVersion,
				this.registryPath,
				this.ParentProject.Name,
				this.ParentProject.Path
			};
		}
		/// <summary>
		/// Reads HKEY_CLASSES_ROOT\TypeLib\ followed by the GUID. Returns null when that key is
		/// missing, when a chosen version key cannot be opened, when an unversioned path key has no
		/// default value, or on any exception, which is logged. Otherwise the result always carries
		/// the GUID, while path, bitness, name and versions depend on which branch runs.
		/// </summary>
		public static TExternalReference GetReferenceInfoFromTypeLibGuid(string guid, string name = "", string major = "", string minor = "", string path = "")
		{
			TExternalReference tExternalReference = null;
			try
			{
				using (RegistryKey typeLibKey = PridalinReg.OpenRead(Registry.ClassesRoot, "TypeLib\\" + guid))
				{
					if (typeLibKey != null)
					{
						tExternalReference = new TExternalReference();
						// With a requested version, each dotted subkey is tried in order. Its
						// 0\win32 path, or 0\win16 when win32 is missing, must have a file name
						// equal to name ignoring case, otherwise the next subkey is tried. The
						// first subkey that IsVersionBestMatch accepts supplies name and versions
						// and ends the loop.
						if (major.Length > 0 && minor.Length > 0)
						{
							long longChosenMinor;
							string versionMajor = major;
							string versionMinor = minor;
							long keyMajor = ProcessedReference.GetKeyMajorParsedFromValue(versionMajor + "." + versionMinor);
							long keyMinor = ProcessedReference.GetKeyMinorParsedFromValue(versionMajor + "." + versionMinor);
							string[] subKeyNames = typeLibKey.GetSubKeyNames();
							for (int i = 0; i < subKeyNames.Length; i++)
							{
								if (subKeyNames[i].Contains("."))
								{
									versionMajor = ProcessedReference.GetKeyMajorFromValue(subKeyNames[i]);
									versionMinor = ProcessedReference.GetKeyMinorFromValue(subKeyNames[i]);
									long subKeyMajor = ProcessedReference.GetKeyMajorParsedFromValue(versionMajor + "." + versionMinor);
									// Subkeys with a lower major are skipped; for a request of
									// 2.1, subkeys 1.0 and 1.5 are passed over while 2.0 and 3.0
									// are tried.
									if (string.IsNullOrEmpty(major) || System.Convert.ToInt32(major) <= System.Convert.ToInt32(subKeyMajor))
									{
										RegistryKey versionKey = PridalinReg.OpenRead(typeLibKey, versionMajor + "." + versionMinor);
										if (versionKey == null)
										{
											return null;
										}
										RegistryKey pathKey = PridalinReg.OpenRead(versionKey, 0.ToString() + "\\win32");
                                        if (pathKey == null)
                                        {
                                            Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "   ERROR: registry subKey(0) null for GUID: " + guid + " Version: " + versionMajor + "." + versionMinor);

                                            // Second try with the win16 subkey
                                            pathKey = PridalinReg.OpenRead(versionKey, 0.ToString() + "\\win16");
											
											if (pathKey != null)
											{
												Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "   Second try opening \\win16 successful");
											}
                                        }

                                        if (pathKey != null)
                                        {
											string bitness = string.Empty;
											tExternalReference.AbsolutePath = Utils.FixFileNamePath((string)pathKey.GetValue(""), out bitness);
                                            if (System.IO.Path.GetFileName(tExternalReference.AbsolutePath).ToLower() != name.ToLower())
                                            {
                                                continue;
                                            }

											tExternalReference.SubReference = bitness;
                                            pathKey.Close();
										}
										else
										{
											Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "Absolute path could not be found.");
											if (path.Length > 0)
											{
												string bitness2 = string.Empty;
												tExternalReference.AbsolutePath = Utils.FixFileNamePath(path, out bitness2);
												tExternalReference.SubReference = bitness2;
											}
										}
										long longKeyMajor = ProcessedReference.GetKeyMajorParsedFromValue(subKeyNames[i]);
										longChosenMinor = ProcessedReference.GetKeyMinorParsedFromValue(subKeyNames[i]);

										// When no subkey is accepted the loop ends with no name or
										// versions set, and the path is whatever the last tried
										// subkey gave.
										if (ProcessedReference.IsVersionBestMatch(longKeyMajor, longChosenMinor, keyMajor, keyMinor))
										{
											tExternalReference.FriendlyName = (string)versionKey.GetValue("");
											tExternalReference.MajorVersion = versionMajor;
											tExternalReference.MinorVersion = versionMinor;
											break;
										}
									}
								}
							}
						}
						else
						{
							// Without a requested version one subkey is picked: the last listed
							// when the first version's description contains the literal checked
							// below, otherwise the first. Its 0\win32 path is read, or 0\win64
							// when win32 is missing.
							object firstVersionName = PridalinReg.OpenRead(typeLibKey, typeLibKey.GetSubKeyNames()[0]).GetValue("").ToString();
							string chosenVersion = string.Empty;
							if (firstVersionName.ToString().Contains("Excel"))
							{
								chosenVersion = typeLibKey.GetSubKeyNames()[typeLibKey.GetSubKeyNames().GetUpperBound(0)];
							}
							else
							{
								chosenVersion = typeLibKey.GetSubKeyNames()[typeLibKey.GetSubKeyNames().GetLowerBound(0)];
							}
							using (RegistryKey chosenVersionKey = PridalinReg.OpenRead(typeLibKey, chosenVersion))
							{
								if (chosenVersionKey == null)
								{
									return null;
								}
								using (RegistryKey win32Key = PridalinReg.OpenRead(chosenVersionKey, "0\\win32"))
								{
									tExternalReference.AbsolutePath = "";
									if (win32Key != null)
									{
										object win32Path = win32Key.GetValue("");
                                        if (win32Path != null)
										{
											//open 32 bit
											string bitness = string.Empty;
											tExternalReference.AbsolutePath = Utils.FixFileNamePath((string)win32Path, out bitness);
											tExternalReference.SubReference = bitness;
										}
                                        else
                                        {
                                            return null;
                                        }
									}
									else
									{
										//if win32 does not exist, try to open subkey 64 bit
										using (RegistryKey win64Key = PridalinReg.OpenRead(chosenVersionKey, "0\\win64"))
										{
											tExternalReference.AbsolutePath = "";
											if (win64Key != null)
											{
												object win64Path = win64Key.GetValue("");
                                                if (win64Path != null)
                                                {
                                                //open 64 bit
                                                string bitness = string.Empty;
                                                tExternalReference.AbsolutePath = Utils.FixFileNamePath((string)win64Path, out bitness);
                                                tExternalReference.SubReference = bitness;
                                            }
                                                else
    {
        return null;
    }
}
										}
									}
								}
								// Versions are stored as the parsed numbers, so a hexadecimal
								// subkey 1.a is recorded as major 1 and minor 10.
								tExternalReference.FriendlyName = (string)chosenVersionKey.GetValue("");
								tExternalReference.MajorVersion = ProcessedReference.GetKeyMajorParsedFromValue(chosenVersion).ToString();
								tExternalReference.MinorVersion = ProcessedReference.GetKeyMinorParsedFromValue(chosenVersion).ToString();
							}
						}
						tExternalReference.Guid = guid;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "   getReferenceInfoFromTypeLibGuid EXCEPTION: " + ex.Message);
				tExternalReference = null;
			}
			return tExternalReference;
		}

		/// <summary>
		/// Accepts an exact match, a higher major, or the same major with a minor at least as high.
		/// For a request of 2.1, keys 2.1, 2.3 and 3.0 are accepted while 2.0 and 1.9 are not.
		/// </summary>
		private static bool IsVersionBestMatch(long keyMajor, long keyMinor, long refMajorVersion, long refMinorVersion)
		{
			if (keyMajor == refMajorVersion && keyMinor == refMinorVersion)
			{
				refMajorVersion = keyMajor;
				refMinorVersion = keyMinor;
				return true;
			}
			if (keyMajor <= refMajorVersion && (keyMajor != refMajorVersion || keyMinor < refMinorVersion)) return false;
			refMajorVersion = keyMajor;
			refMinorVersion = keyMinor;
			return true;
		}

		/// <summary>
		/// Takes the part after the first dot; a string without a dot throws
		/// IndexOutOfRangeException. 2.10 matches intVersion and gives 10, while 2.a does not and
		/// is read as hex, also giving 10; a part that is not valid hex, such as x, throws
		/// FormatException.
		/// </summary>
		private static long GetKeyMinorParsedFromValue(string fullVersion)
		{
			return intVersion.IsMatch(fullVersion) ? long.Parse(fullVersion.Split(".".ToCharArray())[1], System.Globalization.NumberStyles.Integer) : long.Parse(fullVersion.Split(".".ToCharArray())[1], System.Globalization.NumberStyles.HexNumber);
		}
		/// <summary>
		/// Returns the raw text after the first dot, unparsed.
		/// </summary>
		private static string GetKeyMinorFromValue(string fullVersion)
		{
			return fullVersion.Split(".".ToCharArray())[1].ToString();
		}
		/// <summary>
		/// Same split for the part before the first dot, with the same decimal-or-hex rule.
		/// </summary>
		private static long GetKeyMajorParsedFromValue(string fullVersion)
		{
			return intVersion.IsMatch(fullVersion) ? long.Parse(fullVersion.Split(".".ToCharArray())[0], System.Globalization.NumberStyles.Integer) : long.Parse(fullVersion.Split(".".ToCharArray())[0], System.Globalization.NumberStyles.HexNumber);
		}
		private static string GetKeyMajorFromValue(string fullVersion)
		{
			return fullVersion.Split(".".ToCharArray())[0].ToString();
		}
		/// <summary>
		/// Formats one fixed-width line: path padded to 100, name to 70, GUID to 40, and the
		/// version right-aligned in 10. Paths over 100 characters keep their last 97 behind ...,
		/// names over 70 keep their first 67 followed by ..., so each stays within its column.
		/// </summary>
		public string GetTreeNodeInfo()
		{
			string path = this.Path;
			string friendlyName = this.FriendlyName;

            // Any exception during truncation, such as a null Path or FriendlyName, is swallowed
            // and the untruncated values are formatted instead.
            try
            {
                if (this.Path.Length > 100)
                {
                    path = "..." + this.Path.Substring(this.Path.Length - 97, 97);
                }
                if (this.FriendlyName.Length > 70)
                {
                    friendlyName = this.FriendlyName.Substring(0, 67) + "...";
                }
            }
            catch { }

			return string.Format("{0,-100} {1,-70} {2,-40} {3,10}", new object[]
			{
				path,
				friendlyName,
				this.Guid,
				this.MajorVersion + "." + this.MinorVersion
			});
		}
		/// <summary>
		/// Forwards to the missing-references service and returns its list unchanged.
		/// </summary>
		public static List<string> SolveMissingRef()
		{
			return ReferenceTLBManagerForMissingReferencesFromService.Instance.RetriveAllReferencesFromServiceBasedOnLibraryName(2);
		}
	}
	/// <summary>
	/// Collects references considered the same library and keeps them ordered best first, so
	/// Resolved and Reference always read index 0. Each member gets a back-link to this group
	/// through its original IReference.
	/// </summary>
	public class ReferenceGroup
	{
		private List<ProcessedReference> references = new List<ProcessedReference>();
		public ReferenceGroup()
		{
			this.references = new List<ProcessedReference>();
		}
		/// <summary>
		/// Adds the reference, points its original IReference at this group and re-sorts so the
		/// best member comes first.
		/// </summary>
		public void Add(ProcessedReference reference)
		{
			this.references.Add(reference);
			reference.OriginalReference.Group = this;
            // ProcessedReferenceSorter scores only its first argument, so both entries are scored
            // and the higher score sorts first. Resolved takes the entry at index 0.
            this.references.Sort((a, b) => ProcessedReferenceSorter(b, b).CompareTo(ProcessedReferenceSorter(a, a)));
		}
		/// <summary>
		/// Moves every reference of toMerge into this group, points their back-links here and
		/// re-sorts; toMerge's own list is not emptied.
		/// </summary>
		public void Merge(ReferenceGroup toMerge)
		{
			using (List<ProcessedReference>.Enumerator enumerator = toMerge.references.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ProcessedReference current = enumerator.Current;
					this.references.Add(current);
					current.OriginalReference.Group = this;
				}
			}
            this.references.Sort((a, b) => ProcessedReferenceSorter(b, b).CompareTo(ProcessedReferenceSorter(a, a)));
        }
		/// <summary>
		/// Returns the best-scored member. If any member is of type object, the chosen one's
		/// ReferenceType is changed to object, so the group is treated as an object reference even
		/// when its best member was not. An empty group throws ArgumentOutOfRangeException.
		/// </summary>
		public ProcessedReference Resolved
		{
			get
			{
				//First lets check if there is some object type reference
				if (this.references[0].ReferenceType != "object" && this.references.Any(r => r.ReferenceType == "object"))
				{
					this.references[0].ReferenceType = "object";
				}
				return this.references[0];
			}
		}
		/// <summary>
		/// Turns the best member into the IReference the project will use. An Error member is
		/// returned as its original reference; otherwise a TResolvedReference is built whose RefId
		/// is the internal project path or the GUID, and whose RefType is object or reference when
		/// the FullResolved bit is set and unresolved otherwise.
		/// </summary>
		public IReference Reference
		{
			get
			{
				ProcessedReference resolved = this.Resolved;
				IReference result;
				if (resolved.Status == ReferenceStatus.Error)
				{
					result = resolved.OriginalReference;
				}
				else
				{
					TResolvedReference tResolvedReference = new TResolvedReference();
					tResolvedReference.Internal = resolved.IsInternal;
					if (resolved.IsInternal)
					{
						tResolvedReference.RefId = resolved.InternalProjectPath;
					}
					else
					{
						tResolvedReference.RefId = resolved.Guid;
					}
					tResolvedReference.AbsolutePath = resolved.Path;
					tResolvedReference.MajorVersion = resolved.MajorVersion;
					tResolvedReference.MinorVersion = resolved.MinorVersion;
					tResolvedReference.FriendlyName = resolved.FriendlyName;
					if ((resolved.Status & ReferenceStatus.FullResolved) != ReferenceStatus.None)
					{
						// The object type is taken from the member's declared external reference,
						// not from the ReferenceType that Resolved may have changed.
						if (resolved.OriginalReference is TExternalReference && ((TExternalReference)resolved.OriginalReference).RefType == "object")
						{
							tResolvedReference.RefType = "object";
						}
						else
						{
							tResolvedReference.RefType = "reference";
						}
					}
					else
					{
						tResolvedReference.RefType = "unresolved";
					}
					result = tResolvedReference;
				}
				return result;
			}
		}
		/// <summary>
		/// Like Reference, but a resolved result also receives every dynamic reference of the group
		/// that belongs to the given project. Reference builds a new TResolvedReference on each
		/// call, so these additions do not carry over between calls.
		/// </summary>
		public IReference GetReferenceFull(TUpgradeProject project)
		{
			IReference reference = this.Reference;
			if (reference is TResolvedReference)
			{
				TResolvedReference tResolvedReference = (TResolvedReference)reference;
				using (List<ProcessedReference>.Enumerator enumerator = this.references.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ProcessedReference current = enumerator.Current;
						if (current.ParentProject == project && current.OriginalReference is TDynamicReference)
						{
							tResolvedReference.DynamicReferences.Add((TDynamicReference)current.OriginalReference);
						}
					}
				}
				reference = tResolvedReference;
			}
			return reference;
		}
		/// <summary>
		/// Column names matching the row from GetInfo, which ReferenceGroups.Print writes.
		/// </summary>
		public static string[] GetInfoHeader()
		{
			return new string[]
			{
				"Status",
				"FriendlyName",
				"Guid",
				"MajorVersion",
				"MinorVersion",
				"Path",
				"ParentProject.Name",
				"ParentProject.Path",
				"Internal"
			};
		}
		/// <summary>
		/// Reports the best member; commas are removed from the name so the comma-joined row keeps
		/// its columns.
		/// </summary>
		public string[] GetInfo()
		{
			ProcessedReference resolved = this.Resolved;
			string scope;
			if (resolved.IsInternal)
			{
				scope = "Internal";
			}
			else
			{
				scope = "External";
			}
			return new string[]
			{
				resolved.Status.ToString(),
				resolved.FriendlyName.Replace(",", ""),
				resolved.Guid,
				resolved.MajorVersion,
				resolved.MinorVersion,
				resolved.Path,
				resolved.ParentProject.Name,
				resolved.ParentProject.Path,
				scope
			};
		}
		/// <summary>
		/// Scores only x. FullResolved gives 2, GuidResolved or PathResolved gives 1, and any other
		/// status, compared by equality, gives -1; then one point each for a dynamic reference
		/// whose status is not None, a non-empty name and an internal project. For example a
		/// FullResolved, named, external reference scores 3 and a named reference at None scores 0;
		/// a null argument scores 0.
		/// </summary>
		private static int ProcessedReferenceSorter(ProcessedReference x, ProcessedReference y)
		{
			int score = 0;
			int result;
			if (x == null || y == null)
			{
				result = 0;
			}
			else
			{
				if (x.Status == ReferenceStatus.FullResolved)
				{
					score += 2;
				}
				else
				{
					if (x.Status == ReferenceStatus.GuidResolved)
					{
						score++;
					}
					else
					{
						if (x.Status == ReferenceStatus.PathResolved)
						{
							score++;
						}
						else
						{
							score = -1;
						}
					}
				}
				if (x.OriginalReference is TDynamicReference && x.Status != ReferenceStatus.None)
				{
					score++;
				}
				if (x.FriendlyName.Length > 0)
				{
					score++;
				}
				if (x.IsInternal)
				{
					score++;
				}
				result = score;
			}
			return result;
		}
	}
	/// <summary>
	/// Assigns each ProcessedReference to a ReferenceGroup using the group last recorded for its
	/// Guid, Path and MajorVersion.
	/// </summary>
	public class ReferenceGroups
	{
		/// <summary>
		/// These map the last seen Guid, Path and MajorVersion to a group, and later references
		/// overwrite entries. The version map is keyed on the major version alone, so one entry is
		/// shared by every reference with that major.
		/// </summary>
		private Dictionary<string, ReferenceGroup> guidHash = new Dictionary<string, ReferenceGroup>();
		private Dictionary<string, ReferenceGroup> pathHash = new Dictionary<string, ReferenceGroup>();
		private Dictionary<string, ReferenceGroup> versionHash = new Dictionary<string, ReferenceGroup>();
		private List<ReferenceGroup> groups = new List<ReferenceGroup>();
		public List<ReferenceGroup> Groups
		{
			get
			{
				return this.groups;
			}
		}
		/// <summary>
		/// Writes one CSV row per group to Groups.csv in the temp folder, replacing any earlier
		/// file; any failure is swallowed, leaving a partial file or none.
		/// </summary>
		public void Print()
		{
			try
			{
				string csvPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Groups.csv");
				if (File.Exists(csvPath))
				{
					File.Delete(csvPath);
				}
				System.IO.TextWriter textWriter = File.CreateText(csvPath);
				textWriter.WriteLine(string.Join(",", ReferenceGroup.GetInfoHeader()));
				foreach (ReferenceGroup current in this.groups)
				{
					textWriter.WriteLine(string.Join(",", current.GetInfo()));
				}
				textWriter.Close();
			}
			catch
			{
			}
		}
		/// <summary>
		/// A new group is made when neither GUID nor path is known. For a non-internal reference it
		/// is also made when only the GUID is known, or when only the path is known and the major
		/// version is known too. Otherwise the path's group is preferred over the GUID's; for
		/// example a second reference with the same GUID and path joins the first one's group.
		/// </summary>
		public void Add(ProcessedReference reference)
		{
			string guid = reference.Guid;
			string path = reference.Path;
			string majorVersion = reference.MajorVersion;
			ReferenceGroup referenceGroup = null;
			ReferenceGroup referenceGroup2 = null;
			ReferenceGroup referenceGroup3 = null;
			this.guidHash.TryGetValue(guid, out referenceGroup);
			this.pathHash.TryGetValue(path, out referenceGroup2);
			this.versionHash.TryGetValue(majorVersion, out referenceGroup3);
			ReferenceGroup referenceGroup4;
			if ((referenceGroup == null && referenceGroup2 == null) || (referenceGroup == null && referenceGroup2 != null && referenceGroup3 != null && !reference.IsInternal) || (referenceGroup != null && referenceGroup2 == null && referenceGroup3 == null && !reference.IsInternal) || (referenceGroup != null && referenceGroup2 == null && referenceGroup3 != null && !reference.IsInternal))
			{
				referenceGroup4 = new ReferenceGroup();
				this.groups.Add(referenceGroup4);
			}
			else
			{
				if (referenceGroup2 != null)
				{
					referenceGroup4 = referenceGroup2;
				}
				else
				{
					if (referenceGroup != null)
					{
						referenceGroup4 = referenceGroup;
					}
					else
					{
						referenceGroup4 = this.MergeGroups(referenceGroup, referenceGroup2);
					}
				}
			}
			// References whose GUID is @dynamic-parameter@, compared ignoring case, are not
			// recorded in the maps, so later references cannot find their group through these
			// keys.
			if (!guid.Equals("@dynamic-parameter@", StringComparison.OrdinalIgnoreCase))
			{
				this.guidHash[guid] = referenceGroup4;
				this.pathHash[path] = referenceGroup4;
				this.versionHash[majorVersion] = referenceGroup4;
			}
			referenceGroup4.Add(reference);
		}
		/// <summary>
		/// Moves g2's references into g1 and drops g2 from the group list.
		/// </summary>
		private ReferenceGroup MergeGroups(ReferenceGroup g1, ReferenceGroup g2)
		{
			g1.Merge(g2);
			this.groups.Remove(g2);
			return g1;
		}
	}
}
