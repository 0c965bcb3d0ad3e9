namespace Zenletia.Resources.Intefaces
{
    /// <summary>
    /// A localized string set loaded by <see cref="Zenletia.Resources.ResxManager"/>.
    /// </summary>
    public interface IResourceManager
    {
        /// <summary>
        /// The text of the key in the manager's culture, or null when the set has no such key.
        /// </summary>
        string LoadString(string key);

        /// <summary>
        /// The text of the key filled with the arguments (String.Format), or null when the set has
        /// no such key. A text with more placeholders than arguments throws FormatException.
        /// </summary>
        string LoadString(string key, params object[] args);
    }
}
