/*
 * IO view of one task. It has a current input URL that setInputURL can replace, and outputs
 * addressed by XML name, by name plus count, or by name plus output name. It opens raw streams,
 * buffered readers and writers on those locations, and notifies registered IOListener objects.
 */
using System;
using System.IO;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface TaskIO
	{
		String InputName
		{
			get;

		}

		String SourceName
		{
			get;

		}

		ParentTaskIO ParentTaskIO
		{
			get;

		}



		void addIOListener(IOListener ioListener);

		void removeIOListener(IOListener ioListener);

		/// <summary>
		/// Callers must allow a null result, as the failed-task listener checks for it before
		/// building its message.
		/// </summary>
		Uri getInputURL();

		Uri getOutputURL(String xmlName);

		Uri getNamedOutputURL(String xmlName, String outputName);

		Uri getOutputURL(String xmlName, int count);

		Stream getOutputStream(String xmlName);

		Stream getOutputStream(String xmlName, bool append);

		StreamWriter getBufferedWriter(String xmlName);

		Stream getInputStream(Uri url);

		Stream getInputStream();

		Stream getInputStream(String xmlSourceName);

		Stream getOutputStream(Uri url);

		Stream getOutputStream(Uri url, bool append);

		Stream getNamedOutputStream(String xmlName, String outputName);

		StreamReader getBufferedReader();

		StreamReader getBufferedReader(Uri url);

		StreamWriter getBufferedWriter(Uri url);

		String getName(Uri url);

		Uri getInputURL(String xmlName);

		Uri[] listSources(String xmlName);

		bool hasOutput(String xmlName);

		void setInputURL(Uri inputURL);
	}
}
