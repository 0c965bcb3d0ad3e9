/*
 * Creates report events (information, progress, warnings, errors) tagged with the current file and
 * line, looks up localized message text in registered ResourceManager instances, and delivers
 * events to listeners registered per event type. The language list, listener table and event queue
 * are static, so every instance shares them; only the locale, file, line and mark state belong to
 * an instance. The constructor computes the locale suffixes first and then registers the
 * RMMessages resource. Region-specific, language-specific and plain resource names are tried in
 * that order. sendEvent delivers on the caller's thread, while Run drains the shared queue in a
 * loop.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	using System.Globalization;
	using System.Resources;


	using Console = System.Console;

	public class ReportManager:SupportClass.ThreadClass
	{
		/// <summary>
		/// The getter falls back to the current UI culture while no locale is set. The setter
		/// recomputes the resource suffixes, so a locale change affects only resources registered
		/// afterwards.
		/// </summary>
		public virtual System.Globalization.CultureInfo Locale
		{
			get
			{
				if (locale == null)
				{
					return System.Globalization.CultureInfo.CurrentUICulture;
				}
				return locale;
			}
            set
            {
                locale = value;
                postname = LocalPostName;
            }
		}
        /// <summary>
        /// Set only by the finalizer; Run checks it once per pass.
        /// </summary>
        private bool stopRunning;

		private long currentLine;
		private long currentFileLines;

		private string currentFile;
        
        private System.Globalization.CultureInfo locale;
        private string[] postname;
		
		public virtual long CurrentLine
		{
			set
			{
				this.currentLine = value;
			}
			
		}
        private void InitBlock()
        {
            postname = LocalPostName;
        }
        /// <summary>
        /// Builds the suffixes tried, in order, when loading a resource class, most specific first
        /// and always ending with the empty suffix. For es-ES it yields {"_es_ES", "_es", ""}; for
        /// a neutral culture such as es it yields only {"_es", ""}.
        /// </summary>
        private string[] LocalPostName
        {
            get
            {
                if (Locale.IsNeutralCulture || Locale.Name.Length == 0)
                {
                    return new string[] { "_" + Locale.TwoLetterISOLanguageName, "" };
                }
                return new string[] { "_" + Locale.TwoLetterISOLanguageName + "_" + new RegionInfo(Locale.LCID).TwoLetterISORegionName, "_" + Locale.TwoLetterISOLanguageName, "" };
            }
        }
		private long lineOffset;

		/// <summary>The line marked to search for comments. </summary>
		private long markLine_Renamed_Field;

		public virtual long MarkLine
		{
			get
			{
				return markLine_Renamed_Field;
			}
			
		}
		public virtual long LineOffset
		{
			get
			{
				
				return lineOffset;
			}
			
			set
			{
				lineOffset = value + 2;
			}
			
		}
		public virtual long RelativeLine
		{
			get
			{
				return currentLine - lineOffset;
			}
			
		}
		
		/// <summary>The name of this very class to be identified in Report Messages. </summary>
		private const string LANGCLASSBASENAME = "Messages";
		
		
		/// <summary>The previously used language resource, to speed up translation. </summary>
		private static System.Resources.ResourceManager lastUsedLanguage;
		
		/// <summary>All registered languages. </summary>
		private static System.Collections.ArrayList languages = new System.Collections.ArrayList(10);
		
		/// <summary>
		/// Maps an event Type to an ArrayList of EventListener. Lookups use the event's exact
		/// runtime type, so a listener registered for a base event type does not receive subclass
		/// events.
		/// </summary>
		private static System.Collections.Hashtable listeners = new System.Collections.Hashtable();

        /// <summary>The keys that are already registered. </summary>
        private static System.Collections.Hashtable existingLanguages = new System.Collections.Hashtable();
        /// <summary>
        /// Holds events waiting for Run, which swaps in a new empty list under the lock and
        /// dispatches the old one outside it.
        /// </summary>
        private static System.Collections.ArrayList queue = new System.Collections.ArrayList(10);


		public static long CurrentLineREMOVEIT
		{
            set{}
		}
		
		public ReportManager():base()
		{
			// InitBlock must come first because it fills postname, which the registration below
			// iterates to find the resource class.
			InitBlock();
			markLine_Renamed_Field = 0;
			// A failed registration is printed to the error stream and swallowed. If no language
			// ends up registered at all, getLocalizedString throws for every name.
			try
			{
				registerLanguageResource("com.pridalin.freedom.util.reports.RMMessages");
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		public virtual System.String getLocalizedEventMessage(Event reportEvent)
		{
			return getLocalizedMessage(reportEvent.MessageId, reportEvent.Data);
		}
		
		/// <summary>
		/// Tries lastUsedLanguage first; a null result throws MissingManifestResourceException to
		/// enter the recovery loop. That loop scans every registered language in registration order
		/// and caches whichever one answers. If no language is registered, or no language has the
		/// key, it throws a System.Exception that names the key.
		/// </summary>
		public virtual System.String getLocalizedString(System.String name)
		{
			System.String result = name;
			System.Resources.ResourceManager temp_language = null;
			//Try first with the last successfully used language resource:
			if (lastUsedLanguage != null)
			{
				try
				{
					result = lastUsedLanguage.GetString(name);
					if (result != null)
					{
						return result;
					}
					throw new System.Resources.MissingManifestResourceException();
				}
				catch (System.Resources.MissingManifestResourceException)
				{
					//Recover:
					System.Collections.IEnumerator nmhandle_e_lang = languages.GetEnumerator();
					while (nmhandle_e_lang.MoveNext())
					{
						try
						{
							result = (temp_language = (System.Resources.ResourceManager) nmhandle_e_lang.Current).GetString(name);
							if (result == null)
							{
								continue;
							}
							lastUsedLanguage = temp_language;
							return result;
						}
						catch (System.Resources.MissingManifestResourceException)
						{
						}
					}
				}
			}
			
			//If it didn't find the class:
			throw new System.Exception("String '" + name + "' not found in class " + GetType().FullName);
		}
		
		public virtual System.String getLocalizedMessage(System.String msgId, System.Object[] parameters)
		{
			System.String mess = "";
			mess = getLocalizedString(msgId);
			// Format placeholders like {0} are filled from parameters; if a placeholder index
			// has no matching argument, a FormatException is thrown.
			return System.String.Format(mess, parameters);
		}
		
		/// <summary>
		/// Treats the name as a type name, instantiates it with its parameterless constructor and
		/// casts the result to ResourceManager. Type.GetType returns null for an unknown name,
		/// which makes CreateInstance throw; intLoadLanguageResource relies on that exception to
		/// move on to the next suffix.
		/// </summary>
		private System.Resources.ResourceManager loadLanguageResource(System.String name)
		{
			System.Type c = null;
			try
			{
				c = System.Type.GetType(name);
			}
			catch (System.Exception e)
			{
				System.String mess = e.Message;

				try
				{
					c = System.Type.GetType(name);
				}
				catch (System.Exception ee)
				{
					System.Console.Error.WriteLine(ee.StackTrace);
				}
			}            
			return (System.Resources.ResourceManager) System.Activator.CreateInstance(c);
		}
		
		
		
		/// <summary>
		/// Tries the name plus each suffix from postname in order (for example RMMessages_es_ES,
		/// then RMMessages_es, then RMMessages) and returns the first that loads. Each failure
		/// prints a stack trace; if all fail, the result is null.
		/// </summary>
		private System.Resources.ResourceManager intLoadLanguageResource(System.String name)
		{
			System.Resources.ResourceManager res = null;

			
			for (int i = 0, length = postname.Length; i < length; i++)
			{
				System.String fqn = name + postname[i];
				
				try
				{
					res = loadLanguageResource(fqn);
				}
				catch (System.Exception e)
				{
                    System.Console.Error.WriteLine(e.StackTrace);
                    continue;
				}
				break;
			}
			return res;
		}
		
		/// <summary>
		/// Rejects null and skips a resource that is already registered. The first resource
		/// registered becomes the initial lastUsedLanguage, and each resource is appended to
		/// languages, whose order is the search order in getLocalizedString.
		/// </summary>
		private void  registerLanguageResource(System.Resources.ResourceManager resource)
		{
			if (resource == null)
			{
				throw new System.NullReferenceException(getLocalizedString("RM-REGLANGRESNULL"));
			}
			// existingLanguages holds both ResourceManager objects and the names they were loaded
			// from, each as its own key.
			if (existingLanguages.ContainsKey(resource))
			{
				return ;
			}

			if (lastUsedLanguage == null)
			{
				lastUsedLanguage = resource;
			}
			
			languages.Add(resource);
			
			SupportClass.PutElement(existingLanguages, resource, "");
		}
		
		/// <summary>
		/// The name is recorded only after loading and registering succeed, so a name that failed
		/// can be tried again; a null load ends in the exception thrown by the overload above.
		/// </summary>
		public virtual void  registerLanguageResource(System.String name)
		{
			if (existingLanguages.ContainsKey(name))
			{
				return ;
			}

			System.Resources.ResourceManager resource = intLoadLanguageResource(name);
			registerLanguageResource(resource);
			SupportClass.PutElement(existingLanguages, name, "");
		}
		
		public virtual void  initialize()
		{
			markLine_Renamed_Field = 0;
		}
		
		/// <summary>
		/// Warnings and errors carry RelativeLine, shifted by LineOffset, while progress and info
		/// events carry the absolute currentLine; the single string becomes the only element of the
		/// data array.
		/// </summary>
		public virtual void  reportWarning(System.String source, System.String mess, System.String data)
		{
			System.Object[] temp_objectArray34 = new System.Object[1];
			temp_objectArray34[0] = data;			
			sendEvent(new WarningEvent(source, mess, temp_objectArray34, currentFile, RelativeLine));
		}
		
		public virtual void  reportError(System.String source, System.String mess, System.String data)
		{
			System.Object[] temp_objectArray35 = new System.Object[1];
			temp_objectArray35[0] = data;
			sendEvent(new ErrorEvent(source, mess, temp_objectArray35, currentFile, RelativeLine));
		}
		
		public virtual void  reportProgress(System.String source, System.String mess, System.String data)
		{
			System.Object[] temp_objectArray36 = new System.Object[1];
			temp_objectArray36[0] = data;
			sendEvent(new ProgressEvent(source, mess, temp_objectArray36, currentFile, currentLine));
		}
		
		public virtual void  reportWarning(System.String source, System.String mess, System.Object[] data)
		{
			sendEvent(new WarningEvent(source, mess, data, currentFile, RelativeLine));
		}
		
		public virtual void  reportError(System.String source, System.String mess, System.Object[] data)
		{
			sendEvent(new ErrorEvent(source, mess, data, currentFile, RelativeLine));
		}
		
		public virtual void  reportProgress(System.String source, System.String mess, System.Object[] data)
		{
			sendEvent(new com.pridalin.freedom.util.reports.ProgressEvent(source, mess, data, currentFile, currentLine));
		}
		
		public virtual void  reportProgress(System.String source, System.String mess)
		{
			sendEvent(new com.pridalin.freedom.util.reports.ProgressEvent(source, mess, currentFile, currentLine));
		}
		
		public virtual void  reportInfo(System.String source, System.String mess)
		{
			sendEvent(new InfoEvent(source, mess, currentFile, currentLine));
		}
		
		public virtual void  markLine(long markLine)
		{
			markLine_Renamed_Field = markLine;
		}
		
		public virtual void  setCurrentFile(System.String name, long lines)
		{
			currentFile = name;
			currentFileLines = lines;
		}

		public virtual System.String getCurrentFile()
		{
			return currentFile;
		}
		
		/// <summary>
		/// Waits 2 seconds (20,000,000 ticks of 100 ns). It then repeatedly takes the whole queue,
		/// hands each event to the listeners for its exact type and sleeps 3 seconds. The loop ends
		/// when stopRunning is set or a sleep throws; an exception from a listener is not caught
		/// here.
		/// </summary>
		public override void  Run()
		{
            try
            {
                System.Threading.Thread.Sleep(new System.TimeSpan(20000000));
            }
            catch (System.Exception e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
                return;
            }

			while (! stopRunning)
			{
                System.Collections.ArrayList localQueue = null; System.Collections.ArrayList localListeners = null;
				
				// Swapping the list under the lock lets new events be queued while the old batch
				// is dispatched without holding the lock.
				lock (queue.SyncRoot) {
					localQueue = queue;
					queue = new System.Collections.ArrayList(10);
				}
				
				System.Collections.IEnumerator iter = localQueue.GetEnumerator();
				while (iter.MoveNext())
				{
					Event reportEvent = (Event) iter.Current;
					lock (listeners.SyncRoot) {
						localListeners = (System.Collections.ArrayList) listeners[reportEvent.GetType()];
					}
					if (localListeners != null)
					{
						System.Collections.IEnumerator iter2 = localListeners.GetEnumerator();
						while (iter2.MoveNext())
						{
							EventListener listener = (EventListener) iter2.Current;
							listener.processEvent(reportEvent);
						}
					}
				}
				localQueue = null;
				localListeners = null;

                try
                {
                    System.Threading.Thread.Sleep(new System.TimeSpan(30000000));
                }
                catch (System.Exception e)
                {
                    SupportClass.WriteStackTrace(e, Console.Error);
                    break;
                }
				
			}
		}
		
		/// <summary>
		/// This is the only place stopRunning is set; Run sees it at the top of its next pass,
		/// after the current batch and sleep finish.
		/// </summary>
		~ReportManager()
		{
            stopRunning = true;
		}
		
		/// <summary>
		/// Creates the per-type list on first use. The same listener can be added more than once
		/// and then receives each event once per entry.
		/// </summary>
		public static void  addListener(EventListener listener, System.Type eventKind)
		{
			lock (listeners.SyncRoot) {
				if (listeners.ContainsKey(eventKind))
				{
					((System.Collections.ArrayList) listeners[eventKind]).Add(listener);
				}
				else
				{
					System.Collections.ArrayList temp;
					SupportClass.PutElement(listeners, eventKind, temp = new System.Collections.ArrayList(10));
					temp.Add(listener);
				}
			}
		}
		
		/// <summary>
		/// ArrayList.Remove drops only the first matching entry, so a listener added twice stays
		/// registered once; event types with no list are ignored.
		/// </summary>
		public static void  removeListener(EventListener listener, System.Type eventKind)
		{
			lock (listeners.SyncRoot) {
				if (listeners.ContainsKey(eventKind))
				{
					object temp_object = listener;
					bool temp_bool = ((System.Collections.ArrayList) listeners[eventKind]).Contains(temp_object);
					((System.Collections.ArrayList) listeners[eventKind]).Remove(temp_object);
					bool mustReturn = temp_bool;
				}
			}
		}
		
		/// <summary>
		/// Delivers on the caller's thread to the listeners for the event's exact type, in
		/// registration order. An event with no listeners is dropped, not queued.
		/// </summary>
		public static void  sendEvent(Event reportEvent)
		{
			System.Collections.ArrayList evListener = (System.Collections.ArrayList) listeners[reportEvent.GetType()];
			if (evListener == null)
			{
				return ;
			}
			System.Collections.IEnumerator iter = evListener.GetEnumerator();
			while (iter.MoveNext())
			{
				EventListener listener = (EventListener) iter.Current;
				listener.processEvent(reportEvent);
			}
		}
		
		public static void  reportProgressREMOVEIT(System.String source, System.String mess)
		{
		}
	}
}
