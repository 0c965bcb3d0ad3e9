using System.Threading;

/// <summary>
///    Define a generic interface for the VB Migration Framework to handle Thread objects
/// </summary>
public interface IThreadRunnable
{
	/// <summary>
	/// Generic entry point for work that runs on a thread.
	/// </summary>
	void Run();
}
