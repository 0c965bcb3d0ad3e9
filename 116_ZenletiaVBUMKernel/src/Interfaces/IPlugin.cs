/*
 * Plugin contract: a Name plus Initialize and Dispose calls.
 */
namespace Zenletia.VBUMKernel.Interfaces
{
    public interface IPlugin
    {
        string Name { get; }

        void Initialize();

        void Dispose();
    }
}
