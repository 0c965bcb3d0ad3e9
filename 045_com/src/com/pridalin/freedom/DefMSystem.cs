/*
 * Builds the migration system from an XML system element. init first records every task definition
 * under the XML_DEF_TASKS child, creating the instances at once when preloading is on, and then
 * creates each declared manager by reflection. Managers are kept by name in one table, and the IO
 * manager and the runtime are also kept in their own fields for the properties. Tasks are created
 * lazily by getTask, cached per name, and given the listeners registered through addTaskListener
 * up to that moment. close shuts down all managers.
 */
using System;
namespace com.pridalin.freedom
{
	namespace common
	{
		namespace migration
		{
			namespace framework
			{
				namespace system
				{
					
                    using com.pridalin.xml;
					using com.pridalin.freedom.common.migration.apitask;
					using com.pridalin.freedom.common.migration.framework.api;
					using com.pridalin.freedom.symboltable.qualified;
					
					public class DefMSystem:MigrationSystem
					{
						/// <summary>
						/// Maps each event type to its list of listeners; it is read only when
						/// getTask creates a new task instance.
						/// </summary>
						private System.Collections.Hashtable tasksListenersTable = new System.Collections.Hashtable();
						public virtual XMLElement SystemConfiguration
						{
							get
							{
								return xmlSystem;
							}
							
						}
						public virtual MigrationRuntime MigrationRuntime
						{
							get
							{
								return this.runtime;
							}
							
						}
						public virtual IOManager IOManager
						{
							get
							{
								return this.ioManager;
							}
							
						}
						/// <summary>
						/// Task name to its def-task element, used by getTaskConfiguration and for
						/// error paths.
						/// </summary>
						private System.Collections.IDictionary taskConfig;
						/// <summary>
						/// Task name to the class name string taken from the XML_TASK attribute.
						/// </summary>
						private System.Collections.IDictionary taskClass;
						/// <summary>
						/// Task name to its created instance; getTask fills it so each name gets
						/// one shared instance.
						/// </summary>
						private System.Collections.IDictionary taskInstance;
						/// <summary>
						/// Manager name, exactly as written in the config, to the manager instance.
						/// </summary>
						private System.Collections.IDictionary managers;
						private MigrationRuntime runtime;
						private IOManager ioManager;
						private XMLElement xmlSystem;
						public DefMSystem()
						{
                            InitBlock();
						}
						private void  InitBlock()
						{
							taskConfig = new System.Collections.Hashtable();
							taskClass = new System.Collections.Hashtable();
							taskInstance = new System.Collections.Hashtable();
							managers = new System.Collections.Hashtable();
						}
						/// <summary>
						/// Task definitions are read before managers are loaded, so preloaded tasks
						/// are constructed before any manager exists, and only listeners added
						/// before init reach them.
						/// </summary>
						public virtual void  init(XMLElement system)
						{

                            this.xmlSystem = system;
							XMLElement defs = system.getChildByNameRequired(XMLStandardNames.XML_DEF_TASKS);
							defTasks(defs);
							
							loadManagers(system);
						}
						
						private void  loadManagers(XMLElement system)
						{
							XMLElement managers = system.getChildByNameRequired(XMLStandardNames.XML_MANAGERS);
							XMLElement[] managersArray = managers.getChildren(XMLStandardNames.XML_MANAGER);
							for (int i = 0; i < managersArray.Length; i++)
							{
								loadManager(system, managersArray[i]);
							}
						}
						
						/// <summary>
						/// Each manager element needs name and class attributes; its settings come
						/// from the element under the XML_PROJECT child named by the config
						/// attribute, or by the manager name when that attribute is absent.
						/// Example: a manager with no config attribute and name "symbols" reads the
						/// project child's "symbols" element.
						/// </summary>
						private void  loadManager(XMLElement system, XMLElement xmlManager)
						{
							System.String managerName = xmlManager.getAttributeRequired(XMLStandardNames.XML_NAME);
							
							System.String configName = xmlManager.getAttribute(XMLStandardNames.XML_CONFIG);
							if (configName == null)
								configName = managerName;
                            

							XMLElement projectCfg = system.getChildByNameRequired(XMLStandardNames.XML_PROJECT);
							XMLElement managerCfg = projectCfg.getChildByName(configName);
							
							System.String className = xmlManager.getAttributeRequired(XMLStandardNames.XML_CLASS);
							// The class name must be resolvable by Type.GetType, which without an
							// assembly-qualified name searches only the calling assembly and the
							// core library; an unresolved name makes CreateInstance throw.
							Manager manager = (Manager) System.Activator.CreateInstance(System.Type.GetType(className));
                            
							// The manager is registered only after its init returns, so an
							// exception in init leaves it out of the table.
							manager.init(this, xmlManager, managerCfg);
							
                            {
                                System.Object generatedAux = manager;
                                managers[managerName] = generatedAux;
                            }
							// This match ignores letter case, unlike getManager, whose Hashtable
							// lookup uses the name exactly as written; a manager matching neither
							// constant is reachable only through getManager.
							if (managerName.ToUpper().Equals(IOManager_Fields.MANAGER_NAME.ToUpper()))
							{
								this.ioManager = (IOManager) manager;
							}
							else if (managerName.ToUpper().Equals(MigrationRuntime_Fields.MANAGER_NAME.ToUpper()))
							{
								this.runtime = (MigrationRuntime) manager;
							}
						}
						
						/// <summary>
						/// Returns null when no manager has this exact name.
						/// </summary>
						public virtual Manager getManager(System.String name)
						{
							return (Manager) managers[name];
						}
						
						/// <summary>
						/// Each manager's close runs in its own try, so a failure is written to
						/// standard error and the remaining managers still close; the order follows
						/// the Hashtable, not the load order.
						/// </summary>
						public virtual void  close()
						{
							System.Collections.IEnumerator i = managers.Values.GetEnumerator();
							while (i.MoveNext())
							{

                                try
                                {
                                    ((Manager)i.Current).close();
                                }
                                catch (Exception exc)
                                {
                                    SupportClass.WriteStackTrace(exc, Console.Error);
                                }
							}
						}

						private void defTasks(XMLElement defTasks)
						{
							// preload-tasks defaults to true when the attribute is absent.
							bool preloadTasks = defTasks.getAttribute("preload-tasks", true);
							
							XMLElement[] defTaskList = defTasks.getChildren(XMLStandardNames.XML_DEF_TASK);
							for (int i = 0; i < defTaskList.Length; i++)
							{
								defTask(defTaskList[i], preloadTasks);
							}
						}
						
						/// <summary>
						/// Only a type equal to XML_CLASS is accepted; any other type aborts init
						/// with the element's path. A later definition with the same name replaces
						/// the stored config and class name.
						/// </summary>
						private void  defTask(XMLElement defTask, bool preloadTasks)
						{
							System.String name = defTask.getAttributeRequired(XMLStandardNames.XML_NAME);
							System.String type = defTask.getAttributeRequired(XMLStandardNames.XML_TYPE);
							System.String task = defTask.getAttributeRequired(XMLStandardNames.XML_TASK);
							
							if (type.Equals(XMLStandardNames.XML_CLASS))
							{
								
                                {
                                    System.Object generatedAux = defTask;
                                    taskConfig[name] = generatedAux;
                                }
                                {
                                    System.Object generatedAux0 = task;
                                    taskClass[name] = generatedAux0;
                                }
                                if (preloadTasks)
								{
									// Preloading creates and caches the instance now, so a class
									// name that cannot be loaded fails during init instead of at
									// first use.
									getTask(name);
								}
							}
							else
							{
								throw new System.Exception("Invalid type at " + defTask.getPath());
							}
						}
						
						/// <summary>
						/// Builds fresh resources on every call; their constructor reads the symbol
						/// table manager, so that manager must already be loaded.
						/// </summary>
						public virtual TaskResources createTaskResources(XMLElement taskCfg, TaskIO ioForTask, RunInfo runInfo, PhaseInfo phaseInfo)
						{
							return new DefTaskResources(this, taskCfg, ioForTask, phaseInfo, runInfo);
						}
						
						/// <summary>
						/// Returns the cached instance when one exists; otherwise creates it from
						/// the stored class name, caches it and attaches the listeners registered
						/// so far. Returns null for a name with no definition. Listeners added
						/// later are not attached to instances that already exist.
						/// </summary>
						public virtual Task getTask(System.String taskName)
						{
                            
							Task task = (Task) taskInstance[taskName];
							if (task == null)
							{
								try
								{
									System.String className = (System.String) taskClass[taskName];
									if (className == null)
									{
										return null;
									}
									
									task = (Task) System.Activator.CreateInstance(System.Type.GetType(className));

                                    {
                                        System.Object generatedAux = task;
                                        taskInstance[taskName] = generatedAux;
                                    }
                                    
									// A listener registered for two event types is added to the
									// task twice, once per type key.
									System.Collections.IEnumerator i = this.tasksListenersTable.GetEnumerator();
									while (i.MoveNext())
									{
                                        System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry)i.Current;
										System.Collections.ArrayList list = (System.Collections.ArrayList) entry.Value;
										for (int j = 0; j < list.Count; j++)
										{
											task.addListener((TaskListener) list[j], (System.Type) entry.Key);
										}
									}
								}
								catch (System.Exception e)
								{
									// On failure the definition path goes to standard error and
									// the message to Trace, then the original exception is
									// rethrown with its stack.
									XMLElement taskCfg = getTaskConfiguration(taskName);
									
									Console.Error.WriteLine("Error at " + taskCfg.getPath());
 									System.Diagnostics.Trace.WriteLine(e.Message); 
									throw;
								}
							}
							return task;
						}
						
						/// <summary>
						/// Throws instead of returning null when the name has no definition.
						/// </summary>
						public virtual XMLElement getTaskConfiguration(System.String taskName)
						{
							XMLElement taskCfg = (XMLElement) taskConfig[taskName];
							if (taskCfg == null)
							{
								throw new System.Exception("Task " + taskName + " not found !!!");
							}
							return taskCfg;
						}
						
						/// <summary>
						/// A listener already present for this event type is not added again, so
						/// each type's list holds it once.
						/// </summary>
						public virtual void  addTaskListener(TaskListener listener, System.Type eventClass)
						{
							if (tasksListenersTable.ContainsKey(eventClass))
							{
								System.Collections.ArrayList list = (System.Collections.ArrayList) tasksListenersTable[eventClass];
								if (!list.Contains(listener))
                                {
                                    list.Add(listener);
                                }
							}
							else
							{
								System.Collections.ArrayList list = new System.Collections.ArrayList();
                                SupportClass.PutElement(tasksListenersTable, eventClass, list);
								list.Add(listener);
							}
						}
					}
				}
			}
		}
	}
}
