/*
 * Gives one task a view of its current input file and its named outputs, passing every lookup and
 * stream creation to an IOManager together with the task's I/O config element. init supplies the
 * manager, config, input URL and parent link, and has to run before any method that reads them.
 * Requests for the input URL and for output URLs are announced to registered IOListener objects
 * through an IOEventMulticaster. Lookups by XML name that must succeed throw an IOException naming
 * the config path when the manager returns null.
 */
using System;
using System.IO;
using System.Text;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.framework.api.events;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.io
{
	public class DefaultTaskIO : TaskIO
	{
		/// <summary>
		/// Replaced by a fresh multicaster in the constructor, so listeners can be added before
		/// init.
		/// </summary>
		private IOEventMulticaster ioEventMulticaster = null;
		private IOManager ioManager = null;
		private XMLElement ioConfig = null;
		/// <summary>
		/// May be null when the task has no input. Output-name resolution and the getName call then
		/// depend on how the manager treats null.
		/// </summary>
		private Uri inputURL = null;
		private ParentTaskIO parentTaskIO = null;

		private void InitBlock()
		{
			ioEventMulticaster = new IOEventMulticaster();
		}
		/// <summary>
		/// Goes through getInputURL, so reading this property also notifies listeners.
		/// </summary>
		public virtual string InputName
		{
			get
			{
				return getName(getInputURL());
			}
		}
		public virtual string SourceName
		{
			get
			{
				// The manager strips the extension from the input name. For example, "a.b.txt"
				// gives "a.b".
				return ioManager.getSourceName(InputName);
			}
		}
		public virtual ParentTaskIO ParentTaskIO
		{
			get
			{
				return parentTaskIO;
			}
		}

		public DefaultTaskIO()
		{
			InitBlock();
		}
        
		public virtual void init(Uri inputURL, IOManager ioManager, XMLElement ioConfig, ParentTaskIO parentTaskIO)
        {
			this.ioManager = ioManager;
			this.ioConfig = ioConfig;
			this.inputURL = inputURL;
			this.parentTaskIO = parentTaskIO;
		}

        public virtual void addIOListener(IOListener ioListener)
		{
			ioEventMulticaster.addIOListener(ioListener);
		}

		public virtual void removeIOListener(IOListener ioListener)
		{
			ioEventMulticaster.removeIOListener(ioListener);
		}

		public virtual Uri getInputURL()
		{
			// The event carries a null IO name, because the task's main input has no XML name.
			ioEventMulticaster.inputURLRequested(this, null, inputURL);
			return inputURL;
		}

		public virtual Uri getOutputURL(string xmlName)
		{
			Uri outputUrl = ioManager.getOutputURL(xmlName, inputURL, ioConfig);
			ioEventMulticaster.outputURLRequested(this, xmlName, outputUrl);
			return outputUrl;
		}

		/// <summary>
		/// Used by the stream and writer methods that take an XML name, so a missing output turns
		/// into an IOException instead of a null URI.
		/// </summary>
		private Uri getOutputURLCheckNull(string xmlName)
		{
			Uri outputUrl = getOutputURL(xmlName);
			if (outputUrl == null)
			{
				throw new IOException("Missing output \"" + xmlName + "\" at " + ioConfig.getPath(XMLStandardNames.XML_NAME));
			}
			return outputUrl;
		}

		public virtual Uri getNamedOutputURL(string xmlName, string outputName)
		{
			// The output name is used as given. No extension or counter is added by the manager.
			Uri outputUrl = ioManager.getNamedOutputURL(xmlName, inputURL, outputName, ioConfig);
			ioEventMulticaster.outputURLRequested(this, xmlName, outputUrl);
			return outputUrl;
		}

		public virtual Stream getNamedOutputStream(string xmlName, string outputName)
		{
			return getOutputStream(getNamedOutputURL(xmlName, outputName));
		}

		public virtual Uri getOutputURL(string xmlName, int count)
		{
			Uri outputUrl = ioManager.getOutputURL(xmlName, count, inputURL, ioConfig);
			ioEventMulticaster.outputURLRequested(this, xmlName, outputUrl);
			return outputUrl;
		}

		public virtual Stream getInputStream(Uri url)
		{
			return ioManager.getInputStream(url);
		}

		public virtual Stream getInputStream()
		{
			return ioManager.getInputStream(getInputURL());
		}

		public virtual Stream getOutputStream(Uri url)
		{
			// Overwrites instead of appending.
			return ioManager.getOutputStream(url, false);
		}

		public virtual Stream getOutputStream(Uri url, bool append)
		{
			return ioManager.getOutputStream(url, append);
		}

		public virtual StreamReader getBufferedReader(Uri url)
		{
            // Decodes with the platform default encoding, not UTF-8.
            return new StreamReader(getInputStream(url), Encoding.Default);
		}

		public virtual StreamReader getBufferedReader()
		{
			return getBufferedReader(getInputURL());
		}

		public virtual StreamWriter getBufferedWriter(Uri url)
		{
            // Encodes with the platform default encoding, matching getBufferedReader.
            return new StreamWriter(getOutputStream(url), Encoding.Default);
		}

        public virtual string getName(Uri url)
        {
            return ioManager.getName(url);
        }

		public virtual Stream getOutputStream(string xmlName)
		{
			return getOutputStream(getOutputURLCheckNull(xmlName));
		}

		public virtual Stream getOutputStream(string xmlName, bool append)
		{
			return ioManager.getOutputStream(getOutputURLCheckNull(xmlName), append);
		}

		public virtual Stream getInputStream(string xmlName)
		{
			return ioManager.getInputStream(getInputURLCheckNull(xmlName));
		}

		public virtual Uri getInputURL(string xmlName)
		{
			// Unlike getInputURL(), this does not notify listeners.
			return ioManager.getInputURL(inputURL, xmlName, ioConfig);
		}

		private Uri getInputURLCheckNull(string xmlName)
		{
			Uri inputUrl = getInputURL(xmlName);
			if (inputUrl == null)
			{
				throw new IOException("Missing input \"" + xmlName + "\" at " + ioConfig.getPath(XMLStandardNames.XML_NAME));
			}
			return inputUrl;
		}

		public virtual StreamWriter getBufferedWriter(string xmlName)
		{
			return getBufferedWriter(getOutputURLCheckNull(xmlName));
		}

		public virtual Uri[] listSources(string xmlName)
		{
			return ioManager.listSources(inputURL, xmlName, ioConfig);
		}

		public virtual bool hasOutput(string xmlName)
		{
            // Matches a child of the task config by either its name attribute or its target
            // attribute.
            return ioConfig.getChildByAttr(XMLStandardNames.XML_NAME, xmlName) != null ||
                ioConfig.getChildByAttr(XMLStandardNames.XML_TARGET, xmlName) != null;
		}

		public virtual void setInputURL(Uri inputURL)
		{
			// Later output and named-input lookups resolve placeholders from this new URL.
			this.inputURL = inputURL;
		}
	}
}
