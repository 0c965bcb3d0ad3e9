/*
 * Builds a dependency graph of a VB solution's projects and reports which projects and external
 * references each entry point reaches, weighted by effective lines of code. The single-argument
 * constructor fills the graph with one node per project path and one edge per resolved reference,
 * naming external references by friendly name and version in braces. Names that start with a brace
 * count as zero lines everywhere. DoGeneralAnalysis drives the reports: for each entry point it
 * writes a text listing and a CSV total, and collects a map from each reached name to the entry
 * points that reach it. It then writes summaries from that map and can drop unreached projects
 * from the solution.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Zenletia.VBUMKernel.SolutionManagement;
using Graphs;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Interfaces;



namespace DependencyAlanysis {

    public class Analyzer {
        Graphs.Graph graph;
        VBSolution solution;


        public Analyzer(VBSolution solution, Graphs.Graph graph) {
            this.solution = solution;
            this.graph = graph;
        }
        /// <summary>
        /// Passes a null graph to the other constructor, then replaces it with one built from the
        /// solution, so an analyzer made this way always has a graph.
        /// </summary>
        public Analyzer(VBSolution solution) : this(solution, null) {
            LoadGraphFromSolution(solution);
        }

        /// <summary>
        /// Internal references keep their RefId. An external one that the solution resolves becomes
        /// a brace-wrapped name, e.g. friendly name Foo and version 1.0 give "{Foo 1.0}". If it
        /// can't be resolved, the RefId is kept. The leading brace is what GetProjectSize and the
        /// reports use to tell external entries from project paths.
        /// </summary>
        string GetRefId(TResolvedReference reference,VBSolution solution) {
            
            string refName = reference.RefId;
            if(!reference.Internal) { 
            
                TExternalReference extRef =  solution.GetResolvedExternalRef(reference);
                if(extRef != null) { 
                    refName = "{"+extRef.FriendlyName + " " + extRef.Version +"}";       
                }            
            }
            return refName;
        }    



        private void LoadGraphFromSolution(VBSolution solution) {
            graph = new Graphs.Graph("Solution Graph");

            foreach (TUpgradeProject project in solution.Projects) {
                // Project paths are the node names, which is why GetProjectSize can look a project
                // up by a reached name.
                graph.AddNode(project.Path);

                foreach(IReference currentRef in project.References) {                            
                    // Only resolved references with a non-empty RefId become edges; other
                    // references are skipped and so never show up as reachable.
                    if ( currentRef is TResolvedReference && !String.IsNullOrEmpty(((TResolvedReference)currentRef).RefId) ) {                    
                        string refName = GetRefId((TResolvedReference)currentRef,solution);                                                                                                                           
                        graph.AddEdge(project.Path, refName);
                    }
                }
            }
        }




    /// <summary>
    /// Brace-wrapped names are external references and count 0 lines; any other name is looked up
    /// as a project path in the solution.
    /// </summary>
    private int GetProjectSize(string name) { 
        if(!name.StartsWith("{")) { 
            return solution.Projects.GetProjectFromPath(name).AllLOCCounts.GetEffectiveLines();
        }
        return 0;            
    }

    /// <summary>
    /// Records that entryPointName reaches refName, creating the list the first time refName is
    /// seen. An entry point already listed is skipped, so each list holds distinct entry points.
    /// Storing the list back only matters for a new list, because an existing one is the same
    /// object.
    /// </summary>
    private void AddReference(Dictionary<string, List<string>> resultingRefs,string refName,string entryPointName) {
        List<string> entryPoints = resultingRefs.ContainsKey(refName)?resultingRefs[refName]:new List<string>();
        if(!entryPoints.Contains(entryPointName)) { 
            entryPoints.Add(entryPointName);
            resultingRefs[refName] = entryPoints;
        }
    }


        /// <summary>
        /// Writes one indented line per reached name under a header carrying the total. Projects
        /// get their line count in parentheses and external references get none. E.g. projects of
        /// 120 and 30 lines plus one external reference give a total of 150.
        /// </summary>
        private void ReportReachable(string entryPointName, List<string> elements, StreamWriter output) {
           
            StringBuilder sb = new StringBuilder();

            long size,total = 0;
            foreach(string name in elements) {                                                   
                if(!name.StartsWith("{")) { 
                    size  = GetProjectSize(name);                     
                    sb.Append("\t" + name + " (" + size.ToString() +")\n");                
                    total += size;                
                }else { 
                    sb.Append("\t" + name + "\n");   
                }
            }


            output.Write("\n\n=========================================================\n");
            output.Write("Reachable from " + entryPointName + " (" + total.ToString()+"):\n\n");            
            output.WriteLine(sb.ToString());
            output.Flush();    
        }


        private void ReportReferences(Dictionary<string, List<string>> resultingRefs, StreamWriter output) {            
            output.Write("\n\n=========================================================\n");
            output.Write("All Reachable Summary:\n\n");            
            // Sorted by ascending number of entry points, so names reached by the fewest entry
            // points are listed first.
            foreach(KeyValuePair<string,List<string>> pair in resultingRefs.OrderBy( x => x.Value.Count)) {             
                bool first = true;
                StringBuilder sb = new StringBuilder();
                foreach(string entryPoint in pair.Value) {  
                    
                    // The first entry point has no leading separator; every later one is preceded
                    // by ", ".
                    sb.Append( (first ? "" : ", ") + entryPoint);
                    first= false;                                                
                }                       
                output.WriteLine("\t"+pair.Key + "   <=   {" + sb.ToString() +" }");      
            }
        }

        private void ReportReachableSummary(string entryPointName, List<string> reachable, StreamWriter output) {
            // One CSV row holding the entry point and the summed line count of everything it
            // reaches, with external references adding 0.
            output.WriteLine(entryPointName + "," + reachable.Sum( x => GetProjectSize(x)).ToString());                        
        }

        private void ReportTable(Dictionary<string, List<string>> resultingRefs,StreamWriter output) { 
            output.Write("\n\n\nDependencies Summary:\n\n");                                
            output.Write("EntryPoint"+","+"Reference"+","+"Reference LOC" + "\n");                            
            foreach(KeyValuePair<string,List<string>> pair in resultingRefs) {             
                foreach(string entryPoint in pair.Value) {  
                    
					// One CSV row for each pair of entry point and reached name, followed by that
					// name's line count.
					output.WriteLine(entryPoint +","+ pair.Key +","+ GetProjectSize(pair.Key).ToString());
                }                                                                                       
            }
        }

        /// <summary>
        /// All entry points share a single result list, which is passed into the graph traversal
        /// for each entry point in turn.
        /// </summary>
        public List<string> GetReachable(List<string> entryPoints) {
            List<string> ret = new List<string>();
            foreach (string entry in entryPoints) {
                graph.GetReachable(entry, ret);
            }
            return ret;
        }
    
        public List<string> GetReachable(string entryPoint) {
            //default Collection is List<string>
            return graph.GetReachable(entryPoint, new List<string>());
        }

        /// <summary>
        /// Writes the full graph into a given pair of CSVs suitable to be loaded into Gephi
        /// </summary>
        /// <param name="csvVerticesWriter">a Stream writer over the CSV for the vertices file</param>
        /// <param name="csvEdgesWriter">a Stream writer over the CSV for the edges file</param>
        public void WriteCsvsGraph(StreamWriter csvVerticesWriter, StreamWriter csvEdgesWriter) {
            graph.WriteCsv(csvVerticesWriter, csvEdgesWriter);

            // Both writers are flushed so the CSV contents reach their streams before the caller
            // uses them.
            csvVerticesWriter.Flush();
            csvEdgesWriter.Flush();
        }  

        public void DoGeneralAnalysis(List<string> entryPoints, StreamWriter textReport, StreamWriter tableReport, bool filterSolution) {            
            Dictionary<string, List<string>> resultingRefs = new Dictionary<string, List<string>>();                        

            
            tableReport.Write("\nEntry-Points Summary:\n\n");                                
            tableReport.Write("EntryPoint"+","+ "Total Reachable Lines"+"\n");                                                                            
            foreach (string entryPointName in entryPoints) {  
                List<string> reachable = GetReachable(entryPointName);
                // Sorting makes both the text listing and the later summaries list reached names
                // alphabetically for each entry point.
                reachable.Sort();
                                
                ReportReachable(entryPointName, reachable, textReport);                               
                ReportReachableSummary(entryPointName, reachable, tableReport);                             
                
                foreach(string name in reachable) { 
                    AddReference(resultingRefs,name,entryPointName);                                                                                                               
                }
            }    
            // Summaries come after the loop because they need the map filled from every entry
            // point.
            ReportReferences(resultingRefs, textReport);
            ReportTable(resultingRefs, tableReport);

            if (filterSolution) { 

                // A project is removed when no entry point reached its path. ToList materializes
                // the selection first, so RemoveProject is never called while the Where is still
                // enumerating solution.Projects.
                List<TUpgradeProject> nonReachableProjects = solution.Projects.Where(
                    prj => (!resultingRefs.Keys.Contains(prj.Path))).ToList();
                nonReachableProjects.ForEach(
                    nonReachable=> { solution.RemoveProject(nonReachable.Path, true);  }
                    );
            }
            }
          

    }
}
