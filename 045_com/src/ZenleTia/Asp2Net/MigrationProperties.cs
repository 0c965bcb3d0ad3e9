/*
 * A Hashtable that adds only string constants, each equal to its own name, for use as keys.
 */
using System;
using System.Collections;
namespace ZenleTia.Asp2Net
{

  public class MigrationProperties : Hashtable
  {
	
    /// <summary>
    /// Because every value equals its name, the constant INSTALL_DIR and the literal "INSTALL_DIR"
    /// address the same entry.
    /// </summary>
    public const System.String
      INSTALL_DIR = "INSTALL_DIR",
      VERBOSE = "VERBOSE",
      GENERATE_LOG = "GENERATE_LOG",
      LOGFILE = "LOGFILE",
      OUTPUT_DIR = "OUTPUT_DIR",
      EWI_LEVEL = "EWI_LEVEL",
      PROJECT_PATH = "PROJECT_PATH",
      WWW_ROOT_DIR = "WWW_ROOT_DIR",
      USER_NAME = "USER_NAME",
      TEMP_PATH = "TEMP_PATH",
      PROJECT_NAME = "PROJECT_NAME",
      COMPANY_NAME = "COMPANY_NAME",
      WEB_LOCATION = "WEB_LOCATION",
      VIRTUALDIR = "VIRTUALDIR",
      VB6_REFERENCES = "VB6_REFERENCES",
      VB6_MODULES_MAP = "VB6_MODULES_MAP",
      GENERATE_CS = "GENERATE_CS",
      NOTYPER = "NOTYPER",
      SOLUTION_FILE = "SOLUTION_FILE",
      UPGRADE_OPTION = "UPGRADE_OPTION",
		AX_TYPES_TABLE = "AX_TYPES_TABLE";
	  
  }
}
