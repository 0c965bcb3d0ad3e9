/*
 * Saves an object graph to a file with BinaryFormatter and reads one back as a requested type;
 * Fingerprint uses it for its file methods.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public static class FileSerializer
{
    public static void Serialize(string filename, object objectToSerialize)
    {
        if (objectToSerialize == null)
        {
            throw new System.ArgumentNullException("objectToSerialize cannot be null");
        }

        Stream stream = null;
        try
        {
            // FileMode.Create replaces any existing file, and the finally block closes it even if
            // Serialize throws.
            stream = File.Open(filename, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(stream, objectToSerialize);
        }
        finally
        {
            if (stream != null)
                stream.Close();
        }
    }

    public static T Deserialize<T>(string filename)
    {
        // Stays default(T), null for a class, when opening, reading or the cast fails, since every
        // exception is caught and ignored.
        T objectToSerialize = default(T);

        Stream stream = null;
        try
        {
            stream = File.OpenRead(filename);
            BinaryFormatter bf = new BinaryFormatter();
            objectToSerialize = (T) bf.Deserialize(stream);
        }
        catch (System.Exception)
        {
        }
        finally
        {
            if (stream != null)
                stream.Close();
        }

        return objectToSerialize;
    }
}
