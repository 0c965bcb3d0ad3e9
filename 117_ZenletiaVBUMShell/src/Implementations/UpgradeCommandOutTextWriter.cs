using System;
using System.IO;
using System.Text;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Zenletia.VBUMShell.Implementations
{
  /// <summary>
  /// Implements a TextWriter to send output messages to the UpgradeCommand.
  /// </summary>
  internal class UpgradeCommandOutTextWriter:TextWriter
  {
    /// <summary>
    /// Output is forwarded to this owner at the Runnning level; a null owner throws on the first
    /// string written.
    /// </summary>
    private readonly UpgradeCommand owner;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpgradeCommandOutTextWriter"/> class.
    /// </summary>
    /// <param name="owner">The owner.</param>
    public UpgradeCommandOutTextWriter(UpgradeCommand owner)
    {
      this.owner = owner;
    }

    /// <summary>
    /// Gets a <see cref="T:System.Text.Encoding" /> object for the current <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    public override Encoding Encoding
    {
      // UTF-16 little-endian with no byte order mark; only reported, since text is passed on as
      // strings.
      get { return new UnicodeEncoding(false, false); }
    }

    /// <summary>
    /// Discards any previously buffered data.
    /// </summary>
    public override void Flush() {}

    /// <summary>
    /// Writes a character followed by a line terminator to the text string or stream.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <filterpriority>1</filterpriority>
    public override void WriteLine(string message)
    {
      // Send the message to the UpgradeCommand
      owner.SendOutputMessage(message, VBUCLoggingLevel.Runnning);
    }

    /// <summary>
    /// Writes the specified character to the <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    /// <param name="value">The character to write to the output stream.</param>
    /// <filterpriority>1</filterpriority>
    public override void Write(char value)
    {
      // Do not write it.
    }

    /// <summary>
    /// Writes the specified string to the <see cref="T:System.IO.TextWriter" /> object.
    /// </summary>
    /// <param name="value">The string to write.</param>
    /// <filterpriority>1</filterpriority>
    public override void Write(string value)
    {
      owner.SendOutputMessage(value, VBUCLoggingLevel.Runnning);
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
      // Only a final "\r\n" pair is cut off, and only when count is above 2. For example,
      // "Done\r\n" (count 6) is sent as "Done", while a bare "\r\n" (count 2) is passed on
      // unchanged.
      string message = null;
      //Sometimes the execution of VBUpgrade.ShellLike.exe command send a message "\r\n" at
      //the end. For this reason we must remove this behavior because affects UpgradeCommand
      //behavior.
      if (count > 2)
      {
        // Both checks look at the last two characters of the span itself, not of the whole buffer,
        // so an offset index still reads the right place.
        if (buffer[index + count - 1] == '\n' &&
            buffer[index + count - 2] == '\r')
        {
          message = new string(buffer, index, count - 2);
        }
        else
        {
          message = new string(buffer, index, count);
        }
      }
      else
      {
        message = new string(buffer, index, count);
      }
      // Every span goes out as one message, even when it is empty after trimming.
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
      return null;
    }
  }
}
