namespace RSObjects
{
using System;
using System.Runtime.InteropServices;

public class QUALARAObject
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab7", CharSet=CharSet.Ansi)]
private static extern int _GetSImpObject(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab8", CharSet=CharSet.Ansi)]
private static extern int _GetTImpObject(int pObject);
  public QUALARAObject(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public CObject GetSImpObject()
    {
        return new CObject(_GetSImpObject(m_pObject));
    }

    public CObject GetTImpObject()
    {
        return new CObject(_GetTImpObject(m_pObject));
    }

}


public class QUALARAModuleDef
{
  internal int m_pObject;

  public QUALARAModuleDef(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }
}


public class QUALARAModuleFunction
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab12", CharSet=CharSet.Ansi)]
private static extern void _AddFunCall(int pObject, int pFuntion);
  public QUALARAModuleFunction(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public void AddFunCall(QUALARAModuleFunction pFuntion)
    {
         _AddFunCall(m_pObject, pFuntion.m_pObject);
    }

}


public class CIRSModule
{
  internal int m_pObject;

  public CIRSModule(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }
}


public class QUALARAModule
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab16", CharSet=CharSet.Ansi)]
private static extern int _AddFuncDef(int pObject, int pDef);
[DllImport("RSObjects.dll", EntryPoint="Kab18", CharSet=CharSet.Ansi)]
private static extern void _AddDependency(int pObject, int pModule);
[DllImport("RSObjects.dll", EntryPoint="Kab20", CharSet=CharSet.Ansi)]
private static extern int _FindFunction(int pObject, string FuncName);
[DllImport("RSObjects.dll", EntryPoint="Kab22", CharSet=CharSet.Ansi)]
private static extern void _SetModuleName(int pObject, string name);
  public QUALARAModule(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public int AddFuncDef(QUALARAModuleDef pDef)
    {
        return _AddFuncDef(m_pObject, pDef.m_pObject);
    }

    public void AddDependency(QUALARAModule pModule)
    {
         _AddDependency(m_pObject, pModule.m_pObject);
    }

    public QUALARAModuleFunction FindFunction(string FuncName)
    {
        return new QUALARAModuleFunction(_FindFunction(m_pObject, FuncName));
    }

    public void SetModuleName(string name)
    {
         _SetModuleName(m_pObject, name);
    }

}


public class QUALARAModuleFolder
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab25", CharSet=CharSet.Ansi)]
private static extern int _AddProgram(int pObject, int pModule);
[DllImport("RSObjects.dll", EntryPoint="Kab26", CharSet=CharSet.Ansi)]
private static extern void _Delete(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab27", CharSet=CharSet.Ansi)]
private static extern int _GetSImpObject(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab29", CharSet=CharSet.Ansi)]
private static extern int _FindModule(int pObject, string Name);
  public QUALARAModuleFolder(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public int AddProgram(CIRSModule pModule)
    {
        return _AddProgram(m_pObject, pModule.m_pObject);
    }

    public void Delete()
    {
         _Delete(m_pObject);
    }

    public CObject GetSImpObject()
    {
        return new CObject(_GetSImpObject(m_pObject));
    }

    public QUALARAModule FindModule(string Name)
    {
        return new QUALARAModule(_FindModule(m_pObject, Name));
    }

}


public class QUALARATargetModule
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab32", CharSet=CharSet.Ansi)]
private static extern int _GenerateCode(int pObject, int isShared);
  public QUALARATargetModule(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public int GenerateCode(int isShared)
    {
        return _GenerateCode(m_pObject, isShared);
    }

}


public class QUALARADocument
{
  internal int m_pObject;

  public QUALARADocument(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }
}


public class QUALARAMigrationLog
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab36", CharSet=CharSet.Ansi)]
private static extern string _GetLogMessageForKablok(int pObject, int nMessage);
[DllImport("RSObjects.dll", EntryPoint="Kab41", CharSet=CharSet.Ansi)]
private static extern void _Log(int pObject, int nErr, string szError, string szModule, string szFunction);
[DllImport("RSObjects.dll", EntryPoint="Kab46", CharSet=CharSet.Ansi)]
private static extern void _RemLog(int pObject, int nErr, string szError, string szModule, string szFunction);
[DllImport("RSObjects.dll", EntryPoint="Kab48", CharSet=CharSet.Ansi)]
private static extern void _SetCurrentObjectName(int pObject, string szName);
[DllImport("RSObjects.dll", EntryPoint="Kab49", CharSet=CharSet.Ansi)]
private static extern string _GetCurrentObjectName(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab51", CharSet=CharSet.Ansi)]
private static extern void _SetCurrentObjectType(int pObject, string szType);
[DllImport("RSObjects.dll", EntryPoint="Kab52", CharSet=CharSet.Ansi)]
private static extern string _GetCurrentObjectType(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab54", CharSet=CharSet.Ansi)]
private static extern void _SetCurrentPME(int pObject, string szPME);
[DllImport("RSObjects.dll", EntryPoint="Kab55", CharSet=CharSet.Ansi)]
private static extern string _GetCurrentPME(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab57", CharSet=CharSet.Ansi)]
private static extern void _SetCurrentPMEType(int pObject, int PmeType);
[DllImport("RSObjects.dll", EntryPoint="Kab58", CharSet=CharSet.Ansi)]
private static extern string _GetCurrentPMEType(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab60", CharSet=CharSet.Ansi)]
private static extern void _SetDesignTimeModeFlag(int pObject, int bMode);
[DllImport("RSObjects.dll", EntryPoint="Kab62", CharSet=CharSet.Ansi)]
private static extern int _isErrNote(int pObject, int nErr);
[DllImport("RSObjects.dll", EntryPoint="Kab64", CharSet=CharSet.Ansi)]
private static extern int _isErrGlobal(int pObject, int nErr);
  public QUALARAMigrationLog(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public string GetLogMessageForKablok(int nMessage)
    {
        return _GetLogMessageForKablok(m_pObject, nMessage);
    }

    public void Log(int nErr, string szError, string szModule, string szFunction)
    {
         _Log(m_pObject, nErr, szError, szModule, szFunction);
    }

    public void RemLog(int nErr, string szError, string szModule, string szFunction)
    {
         _RemLog(m_pObject, nErr, szError, szModule, szFunction);
    }

    public void SetCurrentObjectName(string szName)
    {
         _SetCurrentObjectName(m_pObject, szName);
    }

    public string GetCurrentObjectName()
    {
        return _GetCurrentObjectName(m_pObject);
    }

    public void SetCurrentObjectType(string szType)
    {
         _SetCurrentObjectType(m_pObject, szType);
    }

    public string GetCurrentObjectType()
    {
        return _GetCurrentObjectType(m_pObject);
    }

    public void SetCurrentPME(string szPME)
    {
         _SetCurrentPME(m_pObject, szPME);
    }

    public string GetCurrentPME()
    {
        return _GetCurrentPME(m_pObject);
    }

    public void SetCurrentPMEType(int PmeType)
    {
         _SetCurrentPMEType(m_pObject, PmeType);
    }

    public string GetCurrentPMEType()
    {
        return _GetCurrentPMEType(m_pObject);
    }

    public void SetDesignTimeModeFlag(int bMode)
    {
         _SetDesignTimeModeFlag(m_pObject, bMode);
    }

    public int isErrNote(int nErr)
    {
        return _isErrNote(m_pObject, nErr);
    }

    public int isErrGlobal(int nErr)
    {
        return _isErrGlobal(m_pObject, nErr);
    }

}


public class QUALARAProjectInfo
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab66", CharSet=CharSet.Ansi)]
private static extern int _GetSourceModuleFolder(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab67", CharSet=CharSet.Ansi)]
private static extern int _GetTargetModuleFolder(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab68", CharSet=CharSet.Ansi)]
private static extern int _GetDocument(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab69", CharSet=CharSet.Ansi)]
private static extern string _GetName(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab70", CharSet=CharSet.Ansi)]
private static extern int _GetMigrationLog(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab72", CharSet=CharSet.Ansi)]
private static extern string _GetOption(int pObject, string Name);
[DllImport("RSObjects.dll", EntryPoint="Kab73", CharSet=CharSet.Ansi)]
private static extern string _GetPath(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab74", CharSet=CharSet.Ansi)]
private static extern string _GetOutDir(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab75", CharSet=CharSet.Ansi)]
private static extern int _IsStandAlone(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab77", CharSet=CharSet.Ansi)]
private static extern void _SetAddRefToSolutionPrj(int pObject, int refSolPrj);
[DllImport("RSObjects.dll", EntryPoint="Kab79", CharSet=CharSet.Ansi)]
private static extern void _SetAddRefToGlobalInterfacesPrj(int pObject, int refGlobalInterfacesPrj);
[DllImport("RSObjects.dll", EntryPoint="Kab80", CharSet=CharSet.Ansi)]
private static extern string _GetSolutionPrjName(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab82", CharSet=CharSet.Ansi)]
private static extern void _SetStartupModule(int pObject, string ModuleName);
[DllImport("RSObjects.dll", EntryPoint="Kab83", CharSet=CharSet.Ansi)]
private static extern string _GetStartupModuleName(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab84", CharSet=CharSet.Ansi)]
private static extern string _GetStartupModule(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab85", CharSet=CharSet.Ansi)]
private static extern int _IsVS2010Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab86", CharSet=CharSet.Ansi)]
private static extern int _IsVS2012Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab87", CharSet=CharSet.Ansi)]
private static extern int _IsVS2013Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab88", CharSet=CharSet.Ansi)]
private static extern int _IsVS2015Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab89", CharSet=CharSet.Ansi)]
private static extern int _IsVS2017Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab90", CharSet=CharSet.Ansi)]
private static extern int _IsVS2019Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab91", CharSet=CharSet.Ansi)]
private static extern int _IsVS2022Version(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab92", CharSet=CharSet.Ansi)]
private static extern string _GetVSVersion(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab95", CharSet=CharSet.Ansi)]
private static extern int _IsKeyWordInConflict(int pObject, string strKeyWord, int ModuleType);
[DllImport("RSObjects.dll", EntryPoint="Kab97", CharSet=CharSet.Ansi)]
private static extern string _GetPMEName(int pObject, string strSignature);
[DllImport("RSObjects.dll", EntryPoint="Kab99", CharSet=CharSet.Ansi)]
private static extern string _GetInheritanceModifier(int pObject, string strSignature);
[DllImport("RSObjects.dll", EntryPoint="Kab101", CharSet=CharSet.Ansi)]
private static extern string _GetRenamedIdentifier(int pObject, string Name);
[DllImport("RSObjects.dll", EntryPoint="Kab103", CharSet=CharSet.Ansi)]
private static extern void _KCreateTargetModule(int pObject, string FileName);
[DllImport("RSObjects.dll", EntryPoint="Kab106", CharSet=CharSet.Ansi)]
private static extern void _KPrettyPrintFile(int pObject, string Name, int isShared);
[DllImport("RSObjects.dll", EntryPoint="Kab108", CharSet=CharSet.Ansi)]
private static extern string _KGetVB7FileName(int pObject, string TempFileName);
[DllImport("RSObjects.dll", EntryPoint="Kab110", CharSet=CharSet.Ansi)]
private static extern string _KGetVB7FileTitle(int pObject, string TempFileName);
[DllImport("RSObjects.dll", EntryPoint="Kab113", CharSet=CharSet.Ansi)]
private static extern void _AddReference(int pObject, string ReferencePath, string Guid);
[DllImport("RSObjects.dll", EntryPoint="Kab120", CharSet=CharSet.Ansi)]
private static extern void _AddCOMReference(int pObject, string name, string guid, string lcid, string major, string minor, string tool);
[DllImport("RSObjects.dll", EntryPoint="Kab122", CharSet=CharSet.Ansi)]
private static extern void _RemoveFileFromTargetProject(int pObject, string name);
[DllImport("RSObjects.dll", EntryPoint="Kab124", CharSet=CharSet.Ansi)]
private static extern void _AddTypeReference(int pObject, string referenceName);
[DllImport("RSObjects.dll", EntryPoint="Kab125", CharSet=CharSet.Ansi)]
private static extern string _GetSupportOutDir(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab126", CharSet=CharSet.Ansi)]
private static extern string _GetPreProcessDir(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab127", CharSet=CharSet.Ansi)]
private static extern string _GetBasePreProcessPath(int pObject);
[DllImport("RSObjects.dll", EntryPoint="Kab129", CharSet=CharSet.Ansi)]
private static extern string _GetOriginalFilename(int pObject, string astFilename);
  public QUALARAProjectInfo(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public QUALARAModuleFolder GetSourceModuleFolder()
    {
        return new QUALARAModuleFolder(_GetSourceModuleFolder(m_pObject));
    }

    public QUALARAModuleFolder GetTargetModuleFolder()
    {
        return new QUALARAModuleFolder(_GetTargetModuleFolder(m_pObject));
    }

    public QUALARADocument GetDocument()
    {
        return new QUALARADocument(_GetDocument(m_pObject));
    }

    public string GetName()
    {
        return _GetName(m_pObject);
    }

    public QUALARAMigrationLog GetMigrationLog()
    {
        return new QUALARAMigrationLog(_GetMigrationLog(m_pObject));
    }

    public string GetOption(string Name)
    {
        return _GetOption(m_pObject, Name);
    }

    public string GetPath()
    {
        return _GetPath(m_pObject);
    }

    public string GetOutDir()
    {
        return _GetOutDir(m_pObject);
    }

    public int IsStandAlone()
    {
        return _IsStandAlone(m_pObject);
    }

    public void SetAddRefToSolutionPrj(int refSolPrj)
    {
         _SetAddRefToSolutionPrj(m_pObject, refSolPrj);
    }

    public void SetAddRefToGlobalInterfacesPrj(int refGlobalInterfacesPrj)
    {
         _SetAddRefToGlobalInterfacesPrj(m_pObject, refGlobalInterfacesPrj);
    }

    public string GetSolutionPrjName()
    {
        return _GetSolutionPrjName(m_pObject);
    }

    public void SetStartupModule(string ModuleName)
    {
         _SetStartupModule(m_pObject, ModuleName);
    }

    public string GetStartupModuleName()
    {
        return _GetStartupModuleName(m_pObject);
    }

    public string GetStartupModule()
    {
        return _GetStartupModule(m_pObject);
    }

    public int IsVS2010Version()
    {
        return _IsVS2010Version(m_pObject);
    }

    public int IsVS2012Version()
    {
        return _IsVS2012Version(m_pObject);
    }

    public int IsVS2013Version()
    {
        return _IsVS2013Version(m_pObject);
    }

    public int IsVS2015Version()
    {
        return _IsVS2015Version(m_pObject);
    }

    public int IsVS2017Version()
    {
        return _IsVS2017Version(m_pObject);
    }

    public int IsVS2019Version()
    {
        return _IsVS2019Version(m_pObject);
    }

    public int IsVS2022Version()
    {
        return _IsVS2022Version(m_pObject);
    }

    public string GetVSVersion()
    {
        return _GetVSVersion(m_pObject);
    }

    public int IsKeyWordInConflict(string strKeyWord, int ModuleType)
    {
        return _IsKeyWordInConflict(m_pObject, strKeyWord, ModuleType);
    }

    public string GetPMEName(string strSignature)
    {
        return _GetPMEName(m_pObject, strSignature);
    }

    public string GetInheritanceModifier(string strSignature)
    {
        return _GetInheritanceModifier(m_pObject, strSignature);
    }

    public string GetRenamedIdentifier(string Name)
    {
        return _GetRenamedIdentifier(m_pObject, Name);
    }

    public void KCreateTargetModule(string FileName)
    {
         _KCreateTargetModule(m_pObject, FileName);
    }

    public void KPrettyPrintFile(string Name, int isShared)
    {
         _KPrettyPrintFile(m_pObject, Name, isShared);
    }

    public string KGetVB7FileName(string TempFileName)
    {
        return _KGetVB7FileName(m_pObject, TempFileName);
    }

    public string KGetVB7FileTitle(string TempFileName)
    {
        return _KGetVB7FileTitle(m_pObject, TempFileName);
    }

    public void AddReference(string ReferencePath, string Guid)
    {
         _AddReference(m_pObject, ReferencePath, Guid);
    }

    public void AddCOMReference(string name, string guid, string lcid, string major, string minor, string tool)
    {
         _AddCOMReference(m_pObject, name, guid, lcid, major, minor, tool);
    }

    public void RemoveFileFromTargetProject(string name)
    {
         _RemoveFileFromTargetProject(m_pObject, name);
    }

    public void AddTypeReference(string referenceName)
    {
         _AddTypeReference(m_pObject, referenceName);
    }

    public string GetSupportOutDir()
    {
        return _GetSupportOutDir(m_pObject);
    }

    public string GetPreProcessDir()
    {
        return _GetPreProcessDir(m_pObject);
    }

    public string GetBasePreProcessPath()
    {
        return _GetBasePreProcessPath(m_pObject);
    }

    public string GetOriginalFilename(string astFilename)
    {
        return _GetOriginalFilename(m_pObject, astFilename);
    }

}


public class QUALARAObjectFactory
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab133", CharSet=CharSet.Ansi)]
private static extern int _CreateFunction(int pObject, int pModule, string name);
[DllImport("RSObjects.dll", EntryPoint="Kab137", CharSet=CharSet.Ansi)]
private static extern int _CreateTargetProgram(int pObject, int pProject, string ModuleFileName, string OutFileName);
  public QUALARAObjectFactory(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public QUALARAModuleFunction CreateFunction(QUALARAModule pModule, string name)
    {
        return new QUALARAModuleFunction(_CreateFunction(m_pObject, pModule.m_pObject, name));
    }

    public QUALARATargetModule CreateTargetProgram(QUALARAProjectInfo pProject, string ModuleFileName, string OutFileName)
    {
        return new QUALARATargetModule(_CreateTargetProgram(m_pObject, pProject.m_pObject, ModuleFileName, OutFileName));
    }

}


public class Globals
{
  internal int m_pObject;
[DllImport("RSObjects.dll", EntryPoint="Kab140", CharSet=CharSet.Ansi)]
private static extern void _RSWriteOutput(string msg);
[DllImport("RSObjects.dll", EntryPoint="Kab141", CharSet=CharSet.Ansi)]
private static extern int _GetObjectFactory();
[DllImport("RSObjects.dll", EntryPoint="Kab142", CharSet=CharSet.Ansi)]
private static extern int _GetProject();
[DllImport("RSObjects.dll", EntryPoint="Kab145", CharSet=CharSet.Ansi)]
private static extern void _LogMessage(string msg, int level);
[DllImport("RSObjects.dll", EntryPoint="Kab147", CharSet=CharSet.Ansi)]
private static extern void _UpdateTotalProgress(int percentage);
[DllImport("RSObjects.dll", EntryPoint="Kab151", CharSet=CharSet.Ansi)]
private static extern void _NotifyFileProgress(string fileSource, string fileTarget, int status);
[DllImport("RSObjects.dll", EntryPoint="Kab152", CharSet=CharSet.Ansi)]
private static extern int _RSGetExitFlag();
[DllImport("RSObjects.dll", EntryPoint="Kab154", CharSet=CharSet.Ansi)]
private static extern int _IsTrueTypeFont(string FontName);
[DllImport("RSObjects.dll", EntryPoint="Kab156", CharSet=CharSet.Ansi)]
private static extern int _GetPixelsPerInch(int direction);
[DllImport("RSObjects.dll", EntryPoint="Kab158", CharSet=CharSet.Ansi)]
private static extern void _BeginErrorMsg(string szErrorString);
[DllImport("RSObjects.dll", EntryPoint="Kab160", CharSet=CharSet.Ansi)]
private static extern void _AddErrorMsgArg(string szArg);
[DllImport("RSObjects.dll", EntryPoint="Kab161", CharSet=CharSet.Ansi)]
private static extern string _GetErrorMsg();
[DllImport("RSObjects.dll", EntryPoint="Kab162", CharSet=CharSet.Ansi)]
private static extern void _EndErrorMsg();
[DllImport("RSObjects.dll", EntryPoint="Kab165", CharSet=CharSet.Ansi)]
private static extern string _UIGetString(string szModule, int nID);
[DllImport("RSObjects.dll", EntryPoint="Kab167", CharSet=CharSet.Ansi)]
private static extern void _KabUpgradeProject(string strProjectName);
[DllImport("RSObjects.dll", EntryPoint="Kab168", CharSet=CharSet.Ansi)]
private static extern int _IsASPActive();
  public Globals(int i)
  {
      m_pObject = i;
  }
  public int _GetProxy()
  {
      return m_pObject;
  }

    public void RSWriteOutput(string msg)
    {
         _RSWriteOutput(msg);
    }

    public QUALARAObjectFactory GetObjectFactory()
    {
        return new QUALARAObjectFactory(_GetObjectFactory());
    }

    public QUALARAProjectInfo GetProject()
    {
        return new QUALARAProjectInfo(_GetProject());
    }

    public void LogMessage(string msg, int level)
    {
         _LogMessage(msg, level);
    }

    public void UpdateTotalProgress(int percentage)
    {
         _UpdateTotalProgress(percentage);
    }

    public void NotifyFileProgress(string fileSource, string fileTarget, int status)
    {
         _NotifyFileProgress(fileSource, fileTarget, status);
    }

    public int RSGetExitFlag()
    {
        return _RSGetExitFlag();
    }

    public int IsTrueTypeFont(string FontName)
    {
        return _IsTrueTypeFont(FontName);
    }

    public int GetPixelsPerInch(int direction)
    {
        return _GetPixelsPerInch(direction);
    }

    public void BeginErrorMsg(string szErrorString)
    {
         _BeginErrorMsg(szErrorString);
    }

    public void AddErrorMsgArg(string szArg)
    {
         _AddErrorMsgArg(szArg);
    }

    public string GetErrorMsg()
    {
        return _GetErrorMsg();
    }

    public void EndErrorMsg()
    {
         _EndErrorMsg();
    }

    public string UIGetString(string szModule, int nID)
    {
        return _UIGetString(szModule, nID);
    }

    public void KabUpgradeProject(string strProjectName)
    {
         _KabUpgradeProject(strProjectName);
    }

    public int IsASPActive()
    {
        return _IsASPActive();
    }

}
}
