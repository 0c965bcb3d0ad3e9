using System;

using Assessment.Report;

namespace Assessment.Report.Assessment.Visitors
{
	/// <summary>
	/// This class represents a visitor for an VB 6 event declaration.
	/// </summary>

	public class EventDeclarationVisitor : IDisposable
	{
		/// <summary>
		/// Event name.
		/// </summary>

		private string name;

		/// <summary>
		/// Checks if it's disposed.
		/// </summary>

		private bool disposed = false;

		/// <summary>
		/// Event name.
		/// </summary>

		public string EventName {
			set {
				this.name = value;
			}
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Releases all resources used by this instance of the EventDeclarationVisitor class.
		/// </summary>

		public void Dispose (){
			// SuppressFinalize is harmless here because the class declares no finalizer.
			this.Dispose (true);
            GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the EventDeclarationVisitor class and optionally releases the managed resources.
		/// </summary>

		protected virtual void Dispose (bool disposing) {
			// If disposing equals true, dispose all managed
			// and unmanaged resources.
			if (disposing){
				this.disposed = true;
			}
		}

		/// <summary>
		/// Checks if the object has been disposed.
		/// </summary>
		/// 
		/// <returns>
		/// True if the object has been disposed, false otherwise.
		/// </returns>
        
        public bool IsDisposed () {
			return this.disposed;
		}

		/// <summary>
		/// Impements the behaviour of the visitor.
		/// </summary>
		public void Visit() {
			// update current member name
			AssessmentReport.Instance.CurrentMemberName = name;
			
			// find current project
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			if (projectData != null) {
				// find current module
				FileData fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				if (fileData != null) {
					SupportedFileData code = fileData as SupportedFileData;
					if (code != null) {
						// find current member 
						MemberData memberData = code.Members[name];
						// The event is added only when no member with this name exists yet, so an
						// existing member of any kind is left as it is.
						if (memberData == null) {
							// create event, because it is not found
							code.Members.Add (new EventData (name));
						}
						else {
							PropertyData property = null;
							if (memberData is PropertyData){
								property = (PropertyData)memberData;
							}
						}
					}
				}
			}
		}
    }
}
