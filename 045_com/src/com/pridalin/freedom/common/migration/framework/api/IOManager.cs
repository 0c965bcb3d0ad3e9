/*
 * Manager that maps XML task configuration to input and output locations given as Uri values. It
 * opens streams on them and lists configured sources and targets by name. It also checks
 * existence, deletes and copies. getTaskIO builds a task's TaskIO from the enclosing task's
 * ParentTaskIO and the task's IO configuration.
 */
using System;
using System.IO;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface IOManager : Manager
	{

		Stream getInputStream(Uri url);

		TaskIO getTaskIO(ParentTaskIO parentTaskIO, XMLElement taskIOConfig);

		System.Collections.IEnumerator getInputURLIterator(ParentTaskIO parentTaskIO, XMLElement taskIOConfig);

		Uri getOutputURL(String xmlName, Uri inputURL, XMLElement taskIOConfig);

		Uri getNamedOutputURL(String xmlName, Uri inputURL, String outputName, XMLElement taskIOConfig);

		/// <summary>
		/// The count overload takes an int alongside the XML name, unlike the named overload, which
		/// takes a string output name.
		/// </summary>
		Uri getOutputURL(String xmlName, int count, Uri inputURL, XMLElement taskIOConfig);

		/// <summary>
		/// The append flag chooses between adding to existing output and writing it anew.
		/// </summary>
		Stream getOutputStream(Uri url, bool append);

		System.Collections.IEnumerator getInputIterator(ParentTaskIO parentTaskIO, XMLElement taskIOConfig);

		bool hasInput(XMLElement taskIOConfig);

		bool isInputFromParentTask(XMLElement taskIOConfig);

		Uri[] getSource(XMLElement source);

		Uri[] getSources(String sourceName);

		Uri[] getTargets(String targetName);

		Uri[] getSources(XMLElement sources);

		String getName(Uri url);

		Uri getInputURL(Uri inputURL, String xmlSourceName, XMLElement taskIOConfig);

		String getSourceName(String inputName);

		void delete(Uri url);

		bool exists(Uri url);

		void copy(String xmlSourceName, String xmlTargetName, bool append);

		Uri[] listSources(Uri inputURL, String xmlSourceName, XMLElement taskIOConfig);
	}
}
