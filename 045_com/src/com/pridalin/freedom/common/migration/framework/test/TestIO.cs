/*
 * Console harness for the file-based IO manager. Main loads the XML file named by the first
 * argument, applies its top-level variables and narrows the tree to project/io. It then calls
 * several test methods, which print what the manager returns for the sources element. The manager
 * sits in a static field and is initialised only by the first TestIO built, so later instances
 * reuse it with the first root. Exceptions are printed to standard error.
 */
namespace com.pridalin.freedom.common.migration.framework.test
{
	using System;
	using System.IO;
	using com.pridalin.xml;
	using com.pridalin.freedom.common.migration.framework.api;
	using com.pridalin.freedom.common.migration.framework.io;
	
	public class TestIO
	{
		internal static IOManager iomgr;
		internal static System.String migrationxml;
		
		public TestIO(XMLElement root)
		{
			// Only the first instance creates and initialises the manager; later roots are
			// ignored.
			if (iomgr == null)
			{
				iomgr = new IOManagerFiles();
				iomgr.init(null, null, root);
			}
		}
		
		public virtual IOManager getIO(XMLElement root)
		{
			return iomgr;
		}
		public virtual void  testSources(XMLElement root)
		{
			System.Uri[] srcs = iomgr.getSources(root.getChildByName("sources"));
			for (int i = 0; i < srcs.Length; i++)
			{
				System.Console.Out.WriteLine("IOMANAGER-GETSOURCES url:" + srcs[i]);
			}
		}
		public virtual void  testSource(XMLElement root)
		{
			// Uses the second child of the sources element, since getChild is given index 1.
			System.Uri[] src = iomgr.getSource(root.getChildByName("sources").getChild(1));
			if (src.Length != 0)
			{
				for (int i = 0; i < src.Length; i++)
				{
					System.Console.Out.WriteLine("IOMANAGER-GETSOURCE url:" + src[i]);
				}
			}
			else
			{
				System.Console.Out.WriteLine("IOMANAGER-GETSOURCE url: NO FILES!");
			}
		}
		public virtual void  testName(XMLElement root)
		{
			System.Uri[] srcs = iomgr.getSources(root.getChildByName("sources"));
			for (int i = 0; i < srcs.Length; i++)
			{
				System.Console.Out.Write("IOMANAGER-GETNAME NAME for url " + (System.Object) srcs[i]);
				System.String name = iomgr.getName(srcs[i]);
				System.Console.Out.WriteLine(" , NAME=" + name);
			}
		}
		/// <summary>
		/// Empty, and Main does not call it.
		/// </summary>
		public virtual void  testInputIterator(XMLElement root)
		{
		}
		public virtual void  testOutputURL(XMLElement root)
		{
			XMLElement task = null;
			try
			{
				// Loads a task configuration from a fixed disk path. If that fails, the error is
				// printed and task stays null for the calls below.
				System.IO.Stream sourceInput = new System.IO.FileStream(new System.IO.FileInfo("E:\\Development\\Common.NET\\tests\\data\\config\\iotask1.xml").FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				task = XMLUtilities.loadXML(sourceInput);
				sourceInput.Close();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			
			System.Uri[] srcs = iomgr.getSources(root.getChildByName("sources"));
			// Reading srcs[0] requires the sources element to yield at least one source.
			System.Uri outRoot = iomgr.getInputURL(srcs[0], "PFile", task);
			iomgr.getOutputURL("ast", outRoot, task);
		}
		public virtual void  testInputStream(XMLElement root)
		{
			System.Uri[] srcs = iomgr.getSources(root.getChildByName("sources"));
			for (int i = 0; i < srcs.Length; i++)
			{
				System.Console.Out.Write("IOMANAGER-GETINPUTSTREAM NAME for url " + (System.Object) srcs[i]);
				System.String name = iomgr.getName(srcs[i]);
				System.Console.Out.WriteLine(" , NAME=" + name);
				System.IO.Stream iss = iomgr.getInputStream(srcs[i]);
				if (iss != null)
				{
					System.Console.Out.Write("IOMANAGER-GETINPUTSTREAM INPUTSTREAM OK!!");
				}
				else
				{
					System.Console.Out.Write("IOMANAGER-GETINPUTSTREAM INPUTSTREAM FAILED!!!!!--");
				}
			}
		}
		
		[STAThread]
		public static void  Main(System.String[] args)
		{
			migrationxml = args[0]; 
			System.IO.FileStream sourceInput = null;
			try
			{
				sourceInput = new System.IO.FileStream(new System.IO.FileInfo(migrationxml).FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				XMLElement root = XMLUtilities.loadXML(sourceInput);
				XMLElement variables = root.getChildByName("variables");
				XMLUtilities.applyVariables(root, variables);
				root = root.getChildByName("project").getChildByName("io");
				TestIO testIO = new TestIO(root);
				testIO.testInputStream(root);
				testIO.testName(root);
				testIO.testOutputURL(root);
				testIO.testSource(root);
				testIO.testSources(root);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			finally
			{
				try
				{
					// If the FileStream was never opened, sourceInput is still null; the resulting
					// exception is caught and printed here.
					sourceInput.Close();
				}
				catch (System.Exception ex1)
				{
					SupportClass.WriteStackTrace(ex1, Console.Error);
				}
			}
		}
	}
}
