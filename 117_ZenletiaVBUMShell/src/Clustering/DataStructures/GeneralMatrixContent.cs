/*
 * Wraps one header value that identifies a feature or an object of the matrix.
 */
namespace Zenletia.VBUMShell.Clustering.DataStructures
{
	public class GeneralMatrixContent<T>
	{
		private T header;

		public GeneralMatrixContent(T header, int size)
		{
			this.header = header;
		}
		public T Header
		{
			get { return header; }
		}
	}
}
