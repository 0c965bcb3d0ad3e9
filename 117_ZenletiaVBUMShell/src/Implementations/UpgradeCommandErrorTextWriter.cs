using System;
using System.IO;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Zenletia.VBUMShell.Implementations
{
  /// <summary>
  /// Implements a TextWriter to send Error messages to the UpgradeCommand.
  /// </summary>
  internal class UpgradeCommandErrorTextWriter : TextWriter
  {
    /// <summary>
    /// Every Write overload forwards here, so the owner must be set before any text arrives; a null
    /// owner throws on the first string written.
    /// </summary>
    private readonly UpgradeCommand owner;

    /// <summary>
    /// Discards any previously buffered data.
    /// </summary>
    public override void Flush() {}

    /// <summary>
    /// Initializes a new instance of the <see cref="UpgradeCommandErrorTextWriter"/> class.
    /// </summary>
    /// <param name="owner">The owner.</param>
    public UpgradeCommandErrorTextWriter(UpgradeCommand owner)
    {
      this.owner = owner;
    }

    /// <summary>
    /// Gets a <see cref="T:System.Text.Encoding" /> object for the current <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    public override Encoding Encoding
    {
      // UTF-16 little-endian with no byte order mark; a new instance is built on every call, but
      // nothing here writes bytes, so it only reports the encoding.
      get { return new UnicodeEncoding(false, false); }
    }

    /// <summary>
    /// Writes the specified character to the <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    /// <param name="value">The character to write to the output stream.</param>
    /// <filterpriority>1</filterpriority>
    public override void Write(char value)
    {
      // Do not write individual characters
    }

    /// <summary>
    /// Writes the specified building message to the <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <filterpriority>1</filterpriority>
    public override void Write(string message)
    {
      // Every error string goes out with code 0, so the receiver cannot tell one error from
      // another by its code.
      owner.SendErrorMessage(0, message);
    }

    /// <summary>
    /// Writes a character followed by a line terminator to the text string or stream.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <filterpriority>1</filterpriority>
    public override void WriteLine(string message)
    {
      // Send the message to the UpgradeCommand
      owner.SendErrorMessage(0, message);
    }

    /// <summary>
    ///  When overridden in a derived class, writes a subarray of characters to the text string or stream.
    /// </summary>
    /// <param name="buffer">The character array to write data from.</param>
    /// <param name="index">The character position in the buffer at which to start reading data.</param>
    /// <param name="count">The maximum number of characters to write.</param>
    /// <exception cref="T:System.ArgumentException">
    /// The buffer length minus index is less than count.
    /// </exception>
    /// <exception cref="T:System.ArgumentNullException">
    /// buffer is null.
    /// </exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// index or count is negative.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">
    /// The TextWriter is closed.
    /// </exception>
    /// <exception cref="T:System.IO.IOException">
    /// An I/O error occurs.
    /// </exception>
    /// <filterpriority>2</filterpriority>
    public override void Write(char[] buffer, int index, int count)
    {
      // The character span is turned into one string and sent as a single message, so text written
      // through a span is never split into single characters, which Write(char) drops. A null
      // buffer or an index or count outside its length throws here, before anything is sent.
      string message = new string(buffer, index, count);
      Write(message);
    }

    /// <summary>
    /// Obtains a lifetime service object to control the lifetime policy for this instance.
    /// </summary>
    /// <returns>
    /// An object of type <see cref="T:System.Runtime.Remoting.Lifetime.ILease"/> used to control the lifetime policy for this instance. This is the current lifetime service object for this instance if one exists; otherwise, a new lifetime service object initialized to the value of the <see cref="P:System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime"/> property.
    /// </returns>
    /// <exception cref="T:System.Security.SecurityException">
    /// The immediate caller does not have infrastructure permission.
    /// </exception>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Infrastructure"/>
    /// </PermissionSet>
    public override object InitializeLifetimeService()
    {
      // A null lease keeps this remoted writer alive for as long as the process runs, so the
      // upgrade command can keep writing to it without the object being disconnected.
      return null;
    }
  }
}
