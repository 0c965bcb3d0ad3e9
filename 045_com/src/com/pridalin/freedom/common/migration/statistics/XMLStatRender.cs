/*
 * Turns the statistics group tree into XML report files: one index.stats.xml for the root totals
 * and one file per module group. Each module file is linked from the index and links back to it,
 * and stylesheet and image files are copied beside them. printXML drives toXML, which converts
 * groups recursively, then writes the module files, the index and the copied files in that order.
 * The class also serves as the comparer that sorts each group's children, putting the child whose
 * id is Totals first and the rest by id.
 */
using System;
using System.Collections;
using System.IO;
using com.pridalin.xml;
using com.pridalin.freedom.util;

namespace com.pridalin.freedom.common.migration.statistics
{
	public class XMLStatRender:System.Collections.IComparer
	{
		public virtual com.pridalin.freedom.common.migration.framework.api.TaskResources Resources
		{
			set
			{
				tResources = value;
			}
			
		}

		/// <summary>
		/// Each name is read relative to RESOURCE_DIR under the working directory and copied into
		/// the output directory.
		/// </summary>
		private static readonly System.String[] COPY_FILES = new System.String[]{"statsrender.xsl", "flechas.gif", "lzenletiatop2.gif", "logo.gif", "zenletia.jpg", "title.gif"};
		private const System.String RESOURCE_DIR = "xsl/";
        private const String RESULT = "dependencies-result";
		private com.pridalin.freedom.common.migration.framework.api.TaskResources tResources;
		public const System.String XSL_HEADER = "<?xml version=\"1.0\" ?><?xml-stylesheet type=\"text/xsl\" href=\"statsrender.xsl\"?>";
		public const System.String MESSAGE_CALCULATE_WEIGHT = "calculate weight";
		private StatisticsManager manager;
		private com.pridalin.xml.XMLElement xmlTotals;
		private com.pridalin.xml.XMLElement statsConfig;
		//element  <map-names> with	its <map> subelements 
		private com.pridalin.xml.XMLElement xmlMapNames;
		
		public XMLStatRender(StatisticsManager manager)
		{
			this.manager = manager;
			xmlMapNames = new com.pridalin.xml.XMLElement();
		}
		
		public XMLStatRender(StatisticsManager manager, com.pridalin.xml.XMLElement statsConfig)
		{
			this.manager = manager;
			this.statsConfig = statsConfig;
			// Optional map-names children rename elements on output. Without that child an empty
			// element is used, so getElement finds no match.
			xmlMapNames = statsConfig.getChildByName("map-names");
			if (xmlMapNames == null)
			{
				xmlMapNames = new com.pridalin.xml.XMLElement();
			}
		}
		
		public virtual void  printXML(System.IO.FileInfo outputDir)
		{
			toXML(outputDir);
		}
		
		private void  copyXSL(System.IO.FileInfo outputDir)
		{
			for (int i = 0; i < COPY_FILES.Length; i++)
			{
				// The path is built with a backslash separator. A file that fails to copy is
				// reported on the console and skipped, so the remaining files are still copied.
				System.IO.FileInfo outputFile = new System.IO.FileInfo(outputDir.FullName + "\\" + COPY_FILES[i]);
				try
				{
					System.IO.BufferedStream input = new System.IO.BufferedStream(new System.IO.FileStream(RESOURCE_DIR + COPY_FILES[i], System.IO.FileMode.Open));
					Utils.copy(input, new System.IO.FileStream(outputFile.FullName, System.IO.FileMode.Create), true);
					input.Close();
				}
				catch (System.Exception e)
				{
					System.String mesg = e.Message;
					System.Console.Out.WriteLine("Error copying file: xsl/" + COPY_FILES[i]);
				}
			}
		}
		
		private void  write(System.IO.FileInfo file, com.pridalin.xml.XMLElement element, bool addChildren)
		{
			// Creates the parent directory first so that the FileStream below can create the file.
			System.IO.Directory.CreateDirectory(file.Directory.FullName);
			
			com.pridalin.xml.XMLElement stats = new com.pridalin.xml.XMLElement(XMLStandardNames.XML_STATISTICS);
			stats.setAtribute(XMLStandardNames.XML_TITLE, manager.Title);
			// With addChildren, the element's children go directly under statistics, as for module
			// files. Otherwise the element itself is nested, as for the index.
			if (addChildren)
			{
				System.Collections.IEnumerator children = element.ChildrenIterator;
				while (children.MoveNext())
				{
					com.pridalin.xml.XMLElement child = (com.pridalin.xml.XMLElement) children.Current;
					stats.addChild(child);
				}
			}
			else
			{
				stats.addChild(element);
			}
			
			System.IO.FileStream fos = new System.IO.FileStream(file.FullName, System.IO.FileMode.Create);
			XMLDocument xmlDoc = new XMLDocument();
			
			// The xml-stylesheet header is written before the element so a browser applies
			// statsrender.xsl, which copyXSL places beside the file.
			SupportClass.WriteOutput(fos, SupportClass.ToSByteArray(SupportClass.ToByteArray(XSL_HEADER)));
			xmlDoc.writeElement(stats, fos);
			fos.Close();
		}
		
		private void  toXML(System.IO.FileInfo outputDir)
		{
			StatGroup totals = manager.RootGroup.getTotals();
			// xmlTotals is built from the root's own totals. Module files add links into it, and
			// it is written after all of them.
			xmlTotals = toXML(XMLStandardNames.XML_GROUP, totals);
			StatGroup[] groups = manager.RootGroup.Groups;
			for (int i = 0; i < groups.Length; i++)
			{
                // Only root children that are modules become files, and the global Totals group is
                // excluded.
                if (manager.isModule(groups[i]) && !groups[i].Name.Equals(StatisticsManager.STATS_GROUP_TOTALS))
				{
					com.pridalin.xml.XMLElement groupXML = toXML(XMLStandardNames.XML_GROUP, groups[i]);
					// builds file structure
					System.String groupFile = groupXML.getAttribute(XMLStandardNames.XML_ID, null);
					// The file name comes from the group id, which is the module's full path. A
					// drive prefix is cut after the colon and the character that follows it, then
					// separators become dots. For example, C:\src\a.cbl gives src.a.cbl.stats.xml.
					if (groupFile.IndexOf(@":") >= 0)
					{
						groupFile = groupFile.Substring(groupFile.IndexOf(@":") + 2);
					}
					groupFile = groupFile.Replace('\\', '.');
					groupFile = groupFile.Replace('/', '.') + ".stats.xml";
	
					// Inside the module, the child whose id equals XML_TOTALS gets a link back to
					// the index and a source attribute holding the module's full path.
					addLink(groupXML.getElement(XMLStandardNames.XML_ID, XMLStandardNames.XML_TOTALS), "index.stats.xml");
					groupXML.getElement(XMLStandardNames.XML_ID, XMLStandardNames.XML_TOTALS).setAtribute(XMLStandardNames.XML_SOURCE, groupXML.getAttribute(XMLStandardNames.XML_ID, null));
					
					
					addLink(xmlTotals, groupFile);
					write(new System.IO.FileInfo(outputDir.FullName + "\\" + groupFile), groupXML, true);
				}
			}
			
			write(new System.IO.FileInfo(outputDir.FullName + "\\" + "index.stats.xml"), xmlTotals, false);
			
			copyXSL(outputDir);
		}
		
		private void  addLink(com.pridalin.xml.XMLElement element, System.String id)
		{
			com.pridalin.xml.XMLElement link = new com.pridalin.xml.XMLElement(XMLStandardNames.XML_LINK);
			link.setAtribute(XMLStandardNames.XML_URL, id);
			element.addChild(link);
		}
		
		private com.pridalin.xml.XMLElement toXML(System.String name, StatGroup group)
		{
			com.pridalin.xml.XMLElement r = new com.pridalin.xml.XMLElement();

			com.pridalin.xml.XMLElement xmlGroup = new com.pridalin.xml.XMLElement(name);
			xmlGroup.setAtribute(XMLStandardNames.XML_ID, group.Name);
			// A totals group reports the weight and value of its parent, so its row shows the
			// figures of the group it summarizes.
			if (group.isTotals())
			{
				xmlGroup.setAtribute(XMLStandardNames.XML_WEIGHT, group.Parent.Weight.ToString());
				xmlGroup.setAtribute(XMLStandardNames.XML_VALUE, group.Parent.Value.ToString());
			}
			else
			{
				xmlGroup.setAtribute(XMLStandardNames.XML_WEIGHT, group.Weight.ToString());
				xmlGroup.setAtribute(XMLStandardNames.XML_VALUE, group.Value.ToString());

                #region the following lines are added to provide link to the dependencies html file!

                //when creating the XML summary , a new link to is created for the Dependencies html file
                //for now only dependencies managers for Modules Calls are providing dependency analysis
                if (xmlGroup.getAttribute(XMLStandardNames.XML_ID).EndsWith("Modules Calls"))
                {
                    // For a group whose id ends with Modules Calls, a link to the task's
                    // dependencies-result output is added. Any failure, including unset resources,
                    // only prints a message.
                    try
                    {
                        string path = tResources.TaskIO.getOutputURL(RESULT).AbsolutePath;
                        addLink(xmlGroup, path);
                    }
                    catch (Exception e1)
                    {
                        System.String mesg = e1.Message;
                        System.Console.Out.WriteLine("Can't add link to Dependencies");
                    }
                }
                #endregion
            }

            StatElement[] elements = group.Elements;
			for (int i = 0; i < elements.Length; i++)
			{
				xmlGroup.addChild(toXML(elements[i]));
			}
			
			StatGroup[] groups = group.Groups;
			for (int i = 0; i < groups.Length; i++)
			{
				xmlGroup.addChild(toXML(XMLStandardNames.XML_GROUP, groups[i]));
			}
			// Compare puts Totals first and the other children in id order.
			xmlGroup.sort(this);
			return xmlGroup;
		}
		
		private com.pridalin.xml.XMLElement toXML(StatElement element)
		{

			com.pridalin.xml.XMLElement xmlElement = new com.pridalin.xml.XMLElement(XMLStandardNames.XML_ELEMENT);
			System.String xpto = element.Name;
			// A map-names entry whose id matches the element name replaces that name with its
			// required new-id attribute.
			com.pridalin.xml.XMLElement mappedID = xmlMapNames.getElement("id", xpto);
			if (mappedID != null)
			{
				xpto = mappedID.getAttributeRequired("new-id");
			}
			
			xmlElement.setAtribute(XMLStandardNames.XML_ID, xpto);

			// average is written only when the element has one, and value holds the element's
			// count.
			if (element.hasAverage())
			{
				xmlElement.setAtribute(XMLStandardNames.XML_AVERAGE, element.Average.ToString());
			}
			
			xmlElement.setAtribute(XMLStandardNames.XML_VALUE, element.Count.ToString());
			xmlElement.setAtribute(XMLStandardNames.XML_WEIGHT, element.Weight.ToString());
			return xmlElement;
		}


        public virtual int Compare(System.Object o1, System.Object o2)
        {
            com.pridalin.xml.XMLElement group1 = (com.pridalin.xml.XMLElement)o1;
            com.pridalin.xml.XMLElement group2 = (com.pridalin.xml.XMLElement)o2;

            // An id of Totals sorts before everything else, and other ids use string CompareTo,
            // with a missing id treated as empty. For example, ids b, Totals, a sort as Totals, a,
            // b.
            if (group1.getAttribute(XMLStandardNames.XML_ID, "").Equals("Totals"))
            {
                return -1;
            }
            else if (group2.getAttribute(XMLStandardNames.XML_ID, "").Equals("Totals"))
            {
                return 1;
            }

            return group1.getAttribute(XMLStandardNames.XML_ID, "").CompareTo(group2.getAttribute(XMLStandardNames.XML_ID, ""));
        }

        public override bool Equals(System.Object obj)
        {
            // Two comparers are equal only when they are the same instance, which matches the base
            // hash code.
            return this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
	}
}
