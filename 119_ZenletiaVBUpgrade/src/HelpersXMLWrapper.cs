using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using HelpersXML;

namespace Zenletia.VBUpgrade
{
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Guid("524A48F1-3A77-4DEB-A813-9A5689CF4594"),
    ProgId("Zenletia.VBCompanion.HelpersXMLWrapper")]
    public class HelpersXMLWrapper : _HelpersXMLWrapper
    {
        /// <summary>
        /// Gets the singleton instance.
        /// </summary>
        /// <returns>the singleton instance</returns>
        public static HelpersXMLWrapper Instance()
        {
            // The instance is created on first use. The static lookups below read _classes, which
            // is only assigned in the constructor, so an instance must exist before they are
            // called.
            if (_instance == null)
            {
                _instance = new HelpersXMLWrapper();
            }

            return _instance;
        }

        #region Constructors

        public HelpersXMLWrapper()
        {
            // Every construction builds a new manager and replaces the shared static tables, so
            // all instances and the static lookups see the data of the most recently built one.
            // Only the first instance becomes the singleton.
            helpersXMLManager = new HelpersXMLManager(null);

            if (_instance == null)
            {
                _instance = this;
            }

            _classes = helpersXMLManager.Classes;
            _projects = helpersXMLManager.Projects;

            _projects_pointer = new Dictionary<string, int>();

            foreach (string id in _projects.Keys)
            {
                // Every known project's reference cursor starts at the first reference.
                _projects_pointer[id] = 0;
            }

        }

        /// <summary>
        /// returns the full classname of a class
        /// </summary>
        /// <param name="classname"> the classname whose fullname we want to know</param>
        /// <returns>the fullname</returns>
        public static string GetFullClassName(string classname)
        {
            string res = "";
            if (_classes.ContainsKey(classname))
            {
                res = _classes[classname].FullName;
            }
            return res;
        }

        /// <summary>
        /// returns the project which contains the classname
        /// </summary>
        /// <param name="classname"> the classname whose project we want to know</param>
        /// <returns>the project</returns>
        public static string GetProjectFromClass(string classname, bool isNewDotNETMigration)
        {
            string res = "";
            if (_classes.ContainsKey(classname))
            {
                res = _classes[classname].Project;
            }

            //Control .NET migration project name
            if (isNewDotNETMigration) {
                //Control .Net Core naming
                string project_try = string.Format("{0}.NetCore", res);
                if (_projects.ContainsKey(project_try)) {
                    return project_try;
                }

                //Control .Net Standard naming
                project_try = string.Format("{0}.NetStandard", res);
                if (_projects.ContainsKey(project_try)) {
                    return project_try;
                }
            }

            return res;
        }

        /// <summary>
        /// returns the list of references to other projects done by a project
        /// </summary>
        /// <param name="projectId"> the project</param>
        /// <returns> the list of references</returns>
        public List<string> GetReferences(string projectId)
        {
            // An unknown project gives null here, not an empty list.
            List<string> res = null;
            if (_projects.ContainsKey(projectId))
            {
                res = _projects[projectId].References;
            }
            return res;
        }

        /// <summary>
        /// to know if the helpersxml has been created properly 
        /// </summary>
        public bool isOK()
        {
            return helpersXMLManager.isOK;
        }

        /// <summary>
        /// returns the log of the helpersxml creation
        /// </summary>
        public string Log()
        {
            return helpersXMLManager.Log;
        }

        /// <summary>
        /// returns the location of a project
        /// </summary>
        public string GetProjectPath(string projectid)
        {
            string res = "";
            if (_projects.ContainsKey(projectid))
            {
                res = _projects[projectid].Path;
            }
            return res;
        }

        /// <summary>
        /// returns the guid of a project
        /// </summary>
        public string GetProjectGuid(string projectid)
        {
            string res = "";
            if (_projects.ContainsKey(projectid))
            {
                res = _projects[projectid].Guid;
            }
            return res;
        }
        
        /// <summary>
        /// returns the binary file of a project
        /// </summary>
        public string GetProjectBinaryFile(string projectid)
        {
            string res="";
            if (_projects.ContainsKey(projectid))
            {
                res = _projects[projectid].BinaryFile;
            }
            return res;
        }

        public void SetProjectReferencesInit(string projectid)
        {
            // This also adds a cursor for an id that was not loaded at construction.
            _projects_pointer[projectid] = 0;
        }

        public bool IsThereAReferenceForProject(string projectid)
        {
            bool res = false;
            // The indexer throws KeyNotFoundException for an unknown project id. The getters above
            // use ContainsKey and return "" instead.
            if (_projects[projectid] != null)
            {
                // True while the cursor is below the reference count. For example, a cursor of 2
                // with 3 references still has one reference left.
                res = _projects_pointer[projectid] < _projects[projectid].References.Count;
            }
            return res;
        }

        public string GetNextProjectReference(string projectid)
        {
            string res = "";
            // Returns "" when the cursor falls outside the reference list.
            if (_projects[projectid] != null
                && _projects_pointer[projectid] >= 0
                && _projects_pointer[projectid] < _projects[projectid].References.Count)
            {
                res = _projects[projectid].References[_projects_pointer[projectid]];
                // Moves the cursor on, so IsThereAReferenceForProject ends the walk.
                _projects_pointer[projectid]++;
            }
            
            return res;
        }



        #endregion



        #region private vars

        private static HelpersXMLManager helpersXMLManager;


        /// <summary>
        /// the singleton instance
        /// </summary>
        private static HelpersXMLWrapper _instance;

        private static Dictionary<string, ClassInfo> _classes;
        private static Dictionary<string, ProjectInfo> _projects;
        private static Dictionary<string, int> _projects_pointer;


        #endregion
    }
}
