/*
 * Defaults that CommandLineMain falls back to when a switch is absent, plus the prefix passed to
 * Utils.GenerateTempPath for the work folder.
 */
using System;
namespace ZenleTia.Asp2Net
{
  public class DefaultConstants
  {
    public static readonly String CONFIG_FILE_PATH = "config.migration.xml";
    public static readonly String DEFAULT_OUTPUT_DIR = ".\\OutDir";
    public static readonly int DEFAULT_EWI_LEVEL = 3;
    public static readonly String DEFAULT_PROJECT_NAME = "Project1";
    public static readonly String TEMP_DIR_PREFIX = "\\_aspu";
  }
}
