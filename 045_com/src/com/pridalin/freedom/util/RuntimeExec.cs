/*
 * Runs an external command as a child process and copies its standard output and standard error
 * into a caller-supplied stream. The caller sets Command (plus optional Arguments and
 * WorkingDirectory) and UserOutput, then calls start, which blocks. start launches one Reader per
 * redirected stream; each Reader copies on its own thread through the shared write method. start
 * waits for both Readers' done events and for the process to exit, and throws if the exit code is
 * nonzero.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
namespace com.pridalin.freedom.util
{
	public class RuntimeExec
	{
		virtual public System.String Command
		{
			get
			{
				return command;
			}
			
			set
			{
				this.command = value;
			}
			
		}
		/// <summary>
		/// Write-only target for the child's output; it must be set before start, since each Reader
		/// forwards every chunk to it through write.
		/// </summary>
		virtual public System.IO.Stream UserOutput
		{
			set
			{
				output = value;
			}			
		}
		virtual public System.String WorkingDirectory
		{
			get
			{
				return workingDirectory;
			}
			
			set
			{
				this.workingDirectory = value;
			}
			
		}
		virtual public System.String Arguments
		{
			get
			{
				return arguments;
			}
			
			set
			{
				this.arguments = value;
			}
			
		}
		private void  InitBlock()
		{
			listeners = new System.Collections.ArrayList(10);
		}
		private System.Collections.ArrayList listeners;
		private System.IO.Stream output;
		private System.String command;
		private bool running;
		private System.Diagnostics.Process process;
		private System.String workingDirectory;
		private System.String arguments;
		
		
		public RuntimeExec()
		{
			InitBlock();
			WorkingDirectory = null;
		}
		public RuntimeExec(System.String command):this()
		{
			Command = command;
		}
		/// <summary>
		/// Calls InitBlock itself rather than chaining to the parameterless constructor, so the
		/// listener list still exists.
		/// </summary>
		public RuntimeExec(System.String command, System.String arguments, System.String workingDirectory)
		{
			InitBlock();
			Command = command;
			Arguments = arguments;
			WorkingDirectory = workingDirectory;
		}
		/// <summary>
		/// True only while start is blocked inside its try block.
		/// </summary>
		public virtual bool canStop()
		{
			return running;
		}
		/// <summary>
		/// The process field is assigned only by start, so this has something to kill only after
		/// start has launched the child.
		/// </summary>
		public virtual void  stop()
		{
			process.Kill();
		}
		public virtual bool canStart()
		{
			// Command must be non-null here, since its Length is read directly.
			return (command.Length > 0) && !running;
		}
		/// <summary>
		/// Blocks the caller until both streams are drained and the process has exited; the finally
		/// block clears running even when launching fails or the exit code is nonzero.
		/// </summary>
		public virtual void start()
		{
			if (!running)
			{
				try
				{					
					running = true;
					// Both branches redirect the child's output and error streams, so the
					// readers below can copy them.
					if (WorkingDirectory != null)
					{						
						System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo();
						startInfo.FileName = command;
						startInfo.Arguments = Arguments;
						startInfo.WorkingDirectory = WorkingDirectory;
						startInfo.UseShellExecute = false;
						startInfo.RedirectStandardError = true;
						startInfo.RedirectStandardOutput = true;
						process = System.Diagnostics.Process.Start(startInfo);                        
					}
					else
					{
						// This branch builds the start info from the command alone, without
						// Arguments.
						System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo(command);
						startInfo.UseShellExecute = false;
						startInfo.RedirectStandardError = true;
						startInfo.RedirectStandardOutput = true;
						process = System.Diagnostics.Process.Start(startInfo);
					}
					Reader outputReader = new Reader(this, process.StandardOutput.BaseStream);
					Reader errorReader = new Reader(this, process.StandardError.BaseStream);
					// Output is fully copied only after both Readers signal done, so the process
					// is waited on last.
					outputReader.done.WaitOne();
					errorReader.done.WaitOne();
				    process.WaitForExit();                    
                    if (process.ExitCode != 0)
                    {
                        throw new System.Exception("Abnormal process termination");
                    }
				}
				finally
				{
					running = false;
				}
			}
		}
		
		/// <summary>
		/// Locks this instance so chunks from the output and error Readers, which run concurrently,
		/// never overlap inside a single Write call.
		/// </summary>
		protected internal virtual void  write(sbyte[] buffer, int size)
		{
			lock (this)
			{
				output.Write(SupportClass.ToByteArray(buffer), 0, size);
			}
		}
		
		/// <summary>
		/// Copies one child stream to the enclosing instance on a background thread that starts as
		/// soon as the Reader is constructed.
		/// </summary>
		protected internal class Reader : IThreadRunnable
		{
            private RuntimeExec enclosingInstance;
			public RuntimeExec Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.IO.Stream input;
			/// <summary>
			/// Starts unsignaled; Run sets it in its finally block, so start's WaitOne returns even
			/// when reading fails.
			/// </summary>
			internal System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
			private void  InitBlock(RuntimeExec enclosingInstance)
			{
                this.enclosingInstance = enclosingInstance;
			}
			
			public Reader(RuntimeExec enclosingInstance, System.IO.Stream input)
			{
				InitBlock(enclosingInstance);
				this.input = input;
				SupportClass.ThreadClass thread = new SupportClass.ThreadClass(new System.Threading.ThreadStart(this.Run));
				thread.Priority = System.Threading.ThreadPriority.Lowest;
				thread.Start();
			}
			
			public virtual void  Run()
			{
				try
				{
					int size;
					sbyte[] buffer = new sbyte[512];
					System.IO.Stream internInput = new System.IO.BufferedStream(this.input);
					while (true)
					{
						try
						{
							// A result of -1 marks end of stream and ends the loop; a result of 0
							// just reads again, and any read exception also ends the loop.
							size = SupportClass.ReadInput(internInput, ref buffer, 0, buffer.Length);
							if (size > 0)
							{
								Enclosing_Instance.write(buffer, size);
							}
							else if (size == - 1)
							{
								break;
							}
						}
						catch (System.Exception)
						{
							break;
						}
					}
					internInput.Close();
				}
				catch (System.Exception ee)
				{
					SupportClass.WriteStackTrace(ee, Console.Error);
				}
				finally
				{
					done.Set();
				}
			}
		}
	}
}
