/*
 * Collects a solution's warnings in a BindingList that UI code can bind to, and merges repeats of
 * reference-related warnings. Add routes five kinds to helpers that key a dictionary by a
 * reference id (Guid, ClassId or RefId) or by the project. Only the first warning for a key enters
 * TheWarnings. Each later warning for that key is recorded in the dictionary, and its project is
 * appended with ";" to the first warning's Project. GetWarningsOfProject splits on ";" to find
 * merged warnings. The dictionaries are cleared only by ResetWarnings, together with the list.
 */
using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{	
	///<summary>This class holds a list of warning Description, common suggestions to users</summary>
	public class WarningManager{
		
		#region Public members
		
		public BindingList<Warning> TheWarnings
					{
						// The setter replaces the list without touching the dictionaries, so later
						// merges can change Project on warnings that are no longer in the new
						// list.
						get{	return theWarnings;}
						set{theWarnings = value;}
					}
		
		/// <summary>
		/// Each dictionary maps a key to every warning added under it; element [0] is the one
		/// placed in TheWarnings and shown.
		/// </summary>
		public Dictionary<string, System.Collections.Generic.List<Warning>> componentsNotFound = new Dictionary<string,List<Warning>>();
		public Dictionary<string, System.Collections.Generic.List<Warning>> unresolvedExternalRefs = new Dictionary<string,List<Warning>>();
		public Dictionary<string, System.Collections.Generic.List<Warning>> unresolvedDynamicRefs = new Dictionary<string,List<Warning>>();
		public Dictionary<string, System.Collections.Generic.List<Warning>> resRefsMoreThanOneMatch = new Dictionary<string,List<Warning>>();
		/// <summary>
		/// Holds needRegSvr32 warnings, keyed by the external reference's Guid.
		/// </summary>
		public Dictionary<string, System.Collections.Generic.List<Warning>> resRefsNotRegistered = new Dictionary<string,List<Warning>>();
		
		#endregion
		
		#region Private members
		
		private BindingList<Warning> theWarnings=new BindingList<Warning>();
		/// <summary>
		/// The comparison last given to SortTheWarnings; calling it with null sorts again with this
		/// one. Starts as ascending by project.
		/// </summary>
		public Comparison<Warning> currentSort = Warning.ProjectASC;
			
		#endregion

		#region Constructors

		public WarningManager()
			{}
				
		#endregion

		
		#region Methods
		public string getWarningsString()
		{
			var sb = new System.Text.StringBuilder();
			// GetWarningInfo already ends in "\n" and AppendLine adds another line break after
			// each warning.
			foreach (Warning w in TheWarnings)
				sb.AppendLine(w.GetWarningInfo());
		return sb.ToString();
		}
		
		///<summary>This method returns the warnings of a project</summary>
		public List<Warning> GetWarningsOfProject(string project)
		{
		List<Warning> theWarningList = new List<Warning>();	
		foreach (Warning w in TheWarnings)
			if((w.Project==project) || (w.Project == "Upgrade Solution") || (w.Project != null && Array.IndexOf(w.Project.Split(';'), project) >= 0))
				theWarningList.Add(w);
		return theWarningList;
		}
		
		///<summary>This method copies the warnings to the clipboard as a CSV (comma separated values) file</summary>
		public void CopyToClipboardAsCSV()
		{		
				// The culture's list separator, such as "," in en-US, so spreadsheets in that
				// culture split the columns.
				string sep=CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			
				string theString="";
				theString = 
							"#" + sep + 
							"Description" + sep + 
							"Project" +  sep + 
							"Suggestion" + Environment.NewLine;
				
				
					foreach (Warning w in TheWarnings)
			{
				theString+=w.WarningNum.ToString()+sep;
				theString+=w.WarningDescription+sep;
				theString+=w.Project+sep;
				theString+=w.Suggestion+Environment.NewLine;
			}
					
			// Stored as UTF-8 bytes under the "CSV" clipboard format; passing true to
			// SetDataObject keeps the data on the clipboard after the application exits.
			MemoryStream theStream = new MemoryStream(Encoding.UTF8.GetBytes(theString));
			DataObject theDataObject = new DataObject();
			theDataObject.SetData("CSV", theStream);
			Clipboard.SetDataObject(theDataObject,true);
		}
		
		
		///<summary>This method sorts the table of warnings by a specified column</summary>
		public bool SortByColumn(string colName, bool ascending)
				{
				// Column names match the property names, except "Description" for
				// WarningDescription. An unknown name returns false and leaves the order
				// unchanged.
				switch (colName)
				{
					case ("WarningNum"):
						if (ascending)
									SortTheWarnings(Warning.WarningNumASC);
						else
									SortTheWarnings(Warning.WarningNumDESC);
						break;
					case ("Description"):
						if (ascending)
									SortTheWarnings(Warning.DescriptionASC);
						else
									SortTheWarnings(Warning.DescriptionDESC);
						break;
					
					case ("Project"):
						if (ascending)
									SortTheWarnings(Warning.ProjectASC);
						else
									SortTheWarnings(Warning.ProjectDESC);
						break;
					
					case ("Suggestion"):
						if (ascending)
									SortTheWarnings(Warning.SuggestionASC);
						else
									SortTheWarnings(Warning.SuggestionDESC);
						break;
					default:
						return false;
				}
				return true;
				}
		
		///<summary>This methods sorts the theWarnings list</summary>
		///<remarks> The sorting is first made in a list, because binding lists doesnt support sorting</remarks>
		public void SortTheWarnings(Comparison<Warning> comparison)
				{
					// BindingList has no Sort, so the items are copied, sorted, cleared and added
					// back. Each Clear and Add raises ListChanged for bound views. List.Sort is
					// not stable, so equal keys can change places.
					if (comparison!=null) currentSort = comparison;
					List<Warning> sorter = new List<Warning>();
					sorter.AddRange(TheWarnings);
					sorter.Sort(currentSort);
					TheWarnings.Clear();
					foreach (Warning w in sorter)
						TheWarnings.Add(w);				
				}
		
		///<summary>This method returns a warning for a specific project a a specific warning</summary>
		public Warning GetWarning(string num, string Target)
			{
					// num is compared as text with WarningNum, so "05" does not match 5. Target
					// must equal the whole Project, so a merged "A;B" is not found by "A". Returns
					// the first match or null.
					foreach (Warning w in TheWarnings)
						if(w.WarningNum.ToString()==num && w.Project==Target)
										{
											return w;
							}
					return null;
				}
			
			public void Add(Warning newWarning)
				{		

					// Five kinds go through a merging helper; every other kind is appended
					// directly, so repeats of those kinds stay separate entries.
					if (newWarning.WarningName == Warning.warningNames.componentNotFound)
						AddComponentNotFound(newWarning);
					else if (newWarning.WarningName == Warning.warningNames.unResExtRef)
						AddUnResExtRef(newWarning);
					else if (newWarning.WarningName == Warning.warningNames.unResDynRef )
						AddUnResDynRef(newWarning);
					else if (newWarning.WarningName == Warning.warningNames.resRefMoreThanOneMatch )
							AddResRefMoreThanOneMatch(newWarning);
					else if (newWarning.WarningName == Warning.warningNames.needRegSvr32)
								AddUnRegisteredReference(newWarning);
					else
						{
								TheWarnings.Add(newWarning);
					}
				}
			
			private void AddUnRegisteredReference(Warning newWarning)
						{
							
							// Only a warning whose WarningRef is a TExternalReference is kept. Any
							// other warning of this kind is silently dropped, neither listed nor
							// recorded.
							if(newWarning!=null && newWarning.WarningRef!=null)
								{
									TExternalReference erf = (object)newWarning.WarningRef as TExternalReference;
									
									if(erf!=null)
										{
											
											string theKey = erf.Guid;
											if(resRefsNotRegistered.ContainsKey(theKey)==false)
												{
													resRefsNotRegistered.Add(theKey,new System.Collections.Generic.List<Warning>());
													resRefsNotRegistered[theKey].Add(newWarning);
													TheWarnings.Add(newWarning);
												}
											else
												{
													if (resRefsNotRegistered[theKey].Count>0)
														{
															Warning hasReference=resRefsNotRegistered[theKey][0];
															// The shown warning absorbs the new project: first
															// "A", then "B" gives Project "A;B", while the
															// second warning itself never enters TheWarnings.
															hasReference.Project += ";" + newWarning.Project;
															resRefsNotRegistered[theKey].Add(newWarning);
														}
												}
										}
								}
					}
			
			
			
			private void AddResRefMoreThanOneMatch(Warning newWarning)
				{							
							// A warning without a TResolvedReference is dropped; otherwise it
							// merges on RefId like the other helpers.
							if (newWarning.WarningRef != null)
									if(newWarning.WarningRef is TResolvedReference)
							{
							string theKey = ((object)newWarning.WarningRef as TResolvedReference).RefId;
							if(resRefsMoreThanOneMatch.ContainsKey(theKey)==false)
								{
									resRefsMoreThanOneMatch.Add(theKey,new System.Collections.Generic.List<Warning>());
									resRefsMoreThanOneMatch[theKey].Add(newWarning);
									TheWarnings.Add(newWarning);
								}
							else
								{
										if (resRefsMoreThanOneMatch[theKey].Count>0)
												{
													Warning hasReference=resRefsMoreThanOneMatch[theKey][0];
													hasReference.Project += ";" + newWarning.Project;
													resRefsMoreThanOneMatch[theKey].Add(newWarning);
												}
								}
							}
			}
			private void AddUnResDynRef(Warning newWarning)
			{				
					// Merges on the dynamic reference's ClassId, the same value the Warning
					// constructor put into info. A warning without a TDynamicReference is dropped.
					if (newWarning.WarningRef != null)
							if(newWarning.WarningRef is TDynamicReference)
									{
										string theKey = ((object)newWarning.WarningRef as TDynamicReference).ClassId;
										if(unresolvedDynamicRefs.ContainsKey(theKey)==false)
											{
													unresolvedDynamicRefs.Add(theKey,new System.Collections.Generic.List<Warning>());
													unresolvedDynamicRefs[theKey].Add(newWarning);
													TheWarnings.Add(newWarning);
											}
										else
												{
													if (unresolvedDynamicRefs[theKey].Count>0)
															{
																Warning hasReference=unresolvedDynamicRefs[theKey][0];
																hasReference.Project += ";" + newWarning.Project;
																unresolvedDynamicRefs[theKey].Add(newWarning);
														}
												}
									}
			}
		
			private void AddUnResExtRef (Warning newWarning)
					{
				
							// Merges on the external reference's Guid; a warning without a
							// TExternalReference is dropped.
							if (newWarning.WarningRef != null)
									if(newWarning.WarningRef is TExternalReference)
									{						
										
										
										string theKey = ((object)newWarning.WarningRef as TExternalReference).Guid;
										if(unresolvedExternalRefs.ContainsKey(theKey)==false)
												{
														unresolvedExternalRefs.Add(theKey,new System.Collections.Generic.List<Warning>());
														unresolvedExternalRefs[theKey].Add(newWarning);
														TheWarnings.Add(newWarning);
												}
											else
												{
													if (unresolvedExternalRefs[theKey].Count>0)
															{
																Warning hasReference=unresolvedExternalRefs[theKey][0];
																hasReference.Project += ";" + newWarning.Project;
																unresolvedExternalRefs[theKey].Add(newWarning);
															}
												}
									}
					}

		private void AddComponentNotFound(Warning newWarning)
						{

							// The key is the project when there is no reference and RefId for a
							// resolved reference. Any other reference type keeps "", so all such
							// warnings merge into one. Unlike the other helpers, this one never
							// drops a warning.
							string keyValue = "";
							if (newWarning.WarningRef == null)
								keyValue = newWarning.Project;
							else if (newWarning.WarningRef is TResolvedReference)
								keyValue = (((object)newWarning.WarningRef as TResolvedReference).RefId);
															
							if(componentsNotFound.ContainsKey(keyValue)==false)
								{
									componentsNotFound.Add(keyValue,new System.Collections.Generic.List<Warning>());
									componentsNotFound[keyValue].Add(newWarning);
									TheWarnings.Add(newWarning);
								}
							else
								{
									if (componentsNotFound[keyValue].Count>0)
											{
												Warning hasReference=componentsNotFound[keyValue][0];
												// When the key was the project, the key stays the
												// original name while the first warning's Project
												// grows, for example "A" becomes "A;B".
												hasReference.Project += ";" + newWarning.Project;
												componentsNotFound[keyValue].Add(newWarning);					
											}
								}
						}
		
	    /// <summary>
	    /// Clears the list and all five dictionaries together; a key left behind would route later
	    /// warnings into a merge with a warning no longer shown.
	    /// </summary>
	    public void ResetWarnings()
					{
						TheWarnings.Clear();
						componentsNotFound.Clear();
						unresolvedExternalRefs.Clear();
						unresolvedDynamicRefs.Clear();
						resRefsMoreThanOneMatch.Clear();
						resRefsNotRegistered.Clear();
					}


		#endregion

		}
}
