using System;
using System.IO;
using com.pridalin.freedom.common.migration.parsers;

namespace com.pridalin.freedom.common.migration.parsers
{
	/**
	 * Simple base class for the cook migration api. 
	 */
	public interface Parser
	{

		/**
		 * Sets or resets this Parser's token stream.
		 */
		void  ReInit(Stream stream);

		/**
		 * Sets or resets this Parser's token stream.
		 */
		void  ReInit(StreamReader stream);

		/**
		 * Parses the stream of characters that compose this Parser's
		 * token stream.
		 */
		INode doParse();


		/*
		 * <p>Converts a node id (int) into its string token name.</p>
		 * <p>Use this method instead of getTokenName() in the
		 * FreedomParserDatgram because getTokenName() does not
		 * correctly use the .getId() method to find the node name.</p>
		 */
		String getNodeName(int kind);

		/*
		 * This turns off tracing.
		 */
		void  disable_tracing();
	}
}
