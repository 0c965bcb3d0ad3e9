/*
 * Declares the table of EWIMsg entries for the Asp2Net migration. Each entry is built from a
 * numeric code, a string key, an EWIType category and a small integer. EWIMsg and EWIType come
 * from the Kernel namespace through the aliases below.
 */
namespace ZenleTia.Asp2Net
{
  using EWIMsg = Kernel.EWIMsg;
  using EWIType = Kernel.EWIType;
  
  public class Asp2NetEWIDefinition
  {
    /// <summary>
    /// Each key is "EWI_" followed by that entry's own code, and no code appears twice. Entries are
    /// grouped under the section comments rather than sorted: 4005 sits among the 1000s, and 4003,
    /// 4 and 6 come before 101–104 and 206. The last argument ranges from 1 to 4 here. Because the
    /// array is an instance field initializer, each Asp2NetEWIDefinition gets a newly built array.
    /// </summary>
    public EWIMsg[] EWIs = new EWIMsg[] {
      
      // Compile Errors
      new EWIMsg(1000, "EWI_1000", EWIType.EWI_COMPILE, 1), 
      
      new EWIMsg(1001, "EWI_1001", EWIType.EWI_TODO, 2),
      
      // NIs
      new EWIMsg(1002, "EWI_1002", EWIType.EWI_RUNTIME, 2), 
      
      // Source Hints
      new EWIMsg(1003, "EWI_1003", EWIType.EWI_NOTE, 2),
      new EWIMsg(1004, "EWI_1004", EWIType.EWI_NOTE, 2),
      new EWIMsg(1005, "EWI_1005", EWIType.EWI_NOTE, 2),
      new EWIMsg(1006, "EWI_1006", EWIType.EWI_NOTE, 2),
      
      new EWIMsg(4005, "EWI_4005", EWIType.EWI_TODO, 4), 
      
      new EWIMsg(1007, "EWI_1007", EWIType.EWI_GNOTE, 4),
      new EWIMsg(1008, "EWI_1008", EWIType.EWI_NOTE, 2),
      new EWIMsg(1009, "EWI_1009", EWIType.EWI_NOTE, 3),
      new EWIMsg(1010, "EWI_1010", EWIType.EWI_NOTE, 2),
      new EWIMsg(1011, "EWI_1011", EWIType.EWI_NOTE, 4),
      
      new EWIMsg(1012, "EWI_1012", EWIType.EWI_NOTE, 1),
      
      new EWIMsg(1013, "EWI_1013", EWIType.EWI_GERROR, 1),
      new EWIMsg(1014, "EWI_1014", EWIType.EWI_GWARNING, 1),
      new EWIMsg(1015, "EWI_1015", EWIType.EWI_GWARNING, 1),
      new EWIMsg(1016, "EWI_1016", EWIType.EWI_NOTE, 2),
      new EWIMsg(1017, "EWI_1017", EWIType.EWI_GNOTE, 1),
      new EWIMsg(1018, "EWI_1018", EWIType.EWI_TODO, 2),
      new EWIMsg(1019, "EWI_1019", EWIType.EWI_GWARNING, 2),
      new EWIMsg(1020, "EWI_1020", EWIType.EWI_TODO, 1),
      
      new EWIMsg(1021, "EWI_1021", EWIType.EWI_NOTE, 2),
      
      new EWIMsg(1022, "EWI_1022", EWIType.EWI_COMPILE, 1),
      
      new EWIMsg(1023, "EWI_1023", EWIType.EWI_NOTE, 2),
      new EWIMsg(1024, "EWI_1024", EWIType.EWI_GWARNING, 2),

      // Exceptions
      new EWIMsg(4003, "EWI_4003", EWIType.EWI_ERROR, 4),
      new EWIMsg(4, "EWI_4", EWIType.EWI_GERROR, 4),	
      new EWIMsg(6, "EWI_6", EWIType.EWI_GERROR, 4),	
      
      new EWIMsg(101, "EWI_101", EWIType.EWI_ERROR, 4),
      new EWIMsg(102, "EWI_102", EWIType.EWI_ERROR, 4),
      new EWIMsg(103, "EWI_103", EWIType.EWI_ERROR, 4),
      new EWIMsg(104, "EWI_104", EWIType.EWI_ERROR, 4),
      new EWIMsg(206, "EWI_206", EWIType.EWI_ERROR, 4),
    };
  }
}
