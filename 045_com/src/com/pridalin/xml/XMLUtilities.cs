/*
 * Converts between XMLElement trees and plain collections, substitutes ${name} variables into
 * element attributes and text, merges elements, loads and saves through XMLDocument, and answers a
 * small path-style select. A Hashtable becomes TableItem children carrying name and value
 * attributes and reads back into a NameValueCollection; arrays and lists become children whose
 * text is each item's ToString. Variable substitution first turns a variables element into token
 * and value pairs, then applies them to a string or walks an element tree. select handles a path
 * one '/'-separated segment at a time, recursing on the rest.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using Utils = com.pridalin.freedom.util.Utils;
using System.IO;
namespace com.pridalin.xml
{
    public class XMLUtilities
    {
        public const string KEY_ITEM = "name";
        public const string VALUE_ITEM = "value";
        public const string HASHTABLE = "hashtable";
        public const string TABLE_ITEM = "TableItem";
        public const string LIST_ITEM = "ListItem";
        /// <summary>
        /// A null table gives an empty element. A null value is stored as "", so it reads back as
        /// an empty string, not null. Child order follows Hashtable enumeration.
        /// </summary>
        public static XMLElement generateXMLFromObject(Hashtable table, System.String tagName)
        {
            XMLElement result = new XMLElement(tagName);
            if (table == null)
            {
                return result;
            }
            IEnumerator keys = table.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                System.Object key = keys.Current;
                XMLElement element = new XMLElement(TABLE_ITEM);
                element.setAtribute(KEY_ITEM, key.ToString());
                System.Object val = table[key];
                if (val != null)
                {
                    element.setAtribute(VALUE_ITEM, val.ToString());
                }
                else
                {
                    element.setAtribute(VALUE_ITEM, "");
                }
                result.addChild(element);
            }
            return result;
        }
        /// <summary>
        /// Each item must be non-null, because ToString is called on it.
        /// </summary>
        public static XMLElement generateXMLFromObject(System.Object[] list, System.String tagName)
        {
            XMLElement result = new XMLElement(tagName);
            if (list == null)
            {
                return result;
            }
            for (int i = 0; i < list.Length; i++)
            {
                System.Object val = list[i];
                XMLElement element = new XMLElement(LIST_ITEM, val.ToString());
                result.addChild(element);
            }
            return result;
        }
        /// <summary>
        /// Reverses the Hashtable form. A repeated name replaces the earlier value, and every value
        /// comes back as a string whatever its original type.
        /// </summary>
        public static NameValueCollection getPropertiesFromElement(XMLElement elem)
        {
            NameValueCollection result = new NameValueCollection();
            IEnumerator tableItems = elem.ChildrenIterator;
            while (tableItems.MoveNext())
            {
                XMLElement child = (XMLElement)tableItems.Current;
                System.String key = child.getAttribute(KEY_ITEM);
                System.String val = child.getAttribute(VALUE_ITEM);
                result[key] = val;
            }
            return result;
        }
        public static System.String[] getListFromElement(XMLElement elem)
        {
            // The array is sized from ChildrenCount before iterating and filled in iteration
            // order.
            System.String[] result = new System.String[elem.ChildrenCount];
            IEnumerator listItems = elem.ChildrenIterator;
            int i = 0;
            while (listItems.MoveNext())
            {
                XMLElement child = (XMLElement)listItems.Current;
                result[i++] = child.Value;
            }
            return result;
        }
        
        public static XMLElement comboToXML(IList combo, System.String elementName, System.String childName)
        {
            XMLElement result = new XMLElement(elementName);
            for (int i = 0; i < combo.Count; i++)
            {
                XMLElement child = new XMLElement(childName);
                child.Value = combo[i].ToString();
                result.addChild(child);
            }
            return result;
        }
        
        /// <summary>
        /// Appends to combo without clearing it first, so existing entries stay ahead of the loaded
        /// ones.
        /// </summary>
        public static void comboFromXML(IList combo, XMLElement elem)
        {
            IEnumerator children = elem.ChildrenIterator;
            while (children.MoveNext())
            {
                XMLElement child = (XMLElement)children.Current;
                combo.Add(child.Value);
            }
        }

        /// <summary>
        /// Does nothing if either argument is null. Otherwise it rewrites the attributes and text
        /// of element and of every descendant.
        /// </summary>
        public static void applyVariables(XMLElement element, XMLElement variables)
        {
            if (element != null && variables != null)
            {
                IDictionary varValues = new Hashtable();
                System.String[][] varNameValues;
                // place follows the enumerator, so each child of variables fills one row of token
                // and value.
                varNameValues = new System.String[variables.ChildrenCount][];
                for (int i = 0; i < variables.ChildrenCount; i++)
                {
                    varNameValues[i] = new System.String[2];
                }
                IEnumerator vars = variables.ChildrenIterator;
                int place = 0;
                while (vars.MoveNext())
                {
                    XMLElement var = (XMLElement)vars.Current;
                    // A variable named "home" with value "/opt" turns every "${home}" into "/opt".
                    // A missing name or value attribute is handled by getAttributeRequired.
                    varNameValues[place][0] = "${" + var.getAttributeRequired(XMLStandardNames.XML_NAME) + "}";
                    varNameValues[place][1] = var.getAttributeRequired(XMLStandardNames.XML_VALUE);
                    place++;
                }
                applyVariables(element, varNameValues);
            }
        }

        /// <summary>
        /// Returns toChange unchanged when either argument is null. Unlike the element form, it
        /// makes one pass in list order. With a="${b}x" and b="y", "${a}" becomes "yx" when a comes
        /// before b, but stays "${b}x" when b comes first.
        /// </summary>
        public static System.String applyVariables(System.String toChange, XMLElement variables)
        {
            if (toChange != null && variables != null)
            {
                IDictionary varValues = new Hashtable();
                System.String[][] varNameValues;
                varNameValues = new System.String[variables.ChildrenCount][];
                for (int i = 0; i < variables.ChildrenCount; i++)
                {
                    varNameValues[i] = new System.String[2];
                }
                IEnumerator vars = variables.ChildrenIterator;
                int place = 0;
                while (vars.MoveNext())
                {
                    XMLElement var = (XMLElement)vars.Current;
                    varNameValues[place][0] = "${" + var.getAttributeRequired(XMLStandardNames.XML_NAME) + "}";
                    varNameValues[place][1] = var.getAttributeRequired(XMLStandardNames.XML_VALUE);
                    place++;
                }
                return applyVariables(toChange, varNameValues);
            }
            return toChange;
        }
        
        private static System.String applyVariables(System.String toChange, System.String[][] varNameValues)
        {
            for (int i = 0; i < varNameValues.Length; i++)
            {
                // Each pair is replaced in turn, so a value inserted earlier can be rewritten by a
                // later pair, but not by an earlier one.
                toChange = Utils.replaceString(toChange, varNameValues[i][0], varNameValues[i][1]);
            }
            return toChange;
        }
        
        
        private static void applyVariables(XMLElement element, System.String[][] varNameValues)
        {
            IEnumerator attributes = element.AttributeIterator;
            // The names are copied into an array first, so setting attributes in the loop does not
            // change the collection being enumerated.
            System.String[] attrs = (System.String[])Utils.createArray(attributes, typeof(System.String));
            for (int i = 0; i < attrs.Length; i++)
            {
                System.String val = element.getAttribute(attrs[i]);
                System.String changedVal = replaceVariables(val, varNameValues);
                // replaceVariables hands back the same reference when no token occurs, so this
                // identity test skips the write for untouched attributes.
                if ((System.Object)changedVal != (System.Object)val)
                {
                    element.setAtribute(attrs[i], changedVal);
                }
            }

            System.String ownValue = element.Value;
            System.String changedOwnValue = replaceVariables(ownValue, varNameValues);
            if ((System.Object)changedOwnValue != (System.Object)ownValue)
            {
                element.Value = changedOwnValue;
            }
            // Descends depth-first, applying the same pairs to every child.
            for (int i = 0; i < element.ChildrenCount; i++)
            {
                applyVariables(element.getChild(i), varNameValues);
            }
        }
        
        /// <summary>
        /// Repeats the passes until one changes nothing, so values may refer to other variables in
        /// any order. Example: a="${b}x" and b="y" turn "${a}" into "${b}x" and then "yx". Values
        /// that reintroduce their own token, directly or through others, change the text on every
        /// pass, so the passes stop after one more than there are variables.
        /// </summary>
        private static System.String replaceVariables(System.String str, System.String[][] varNameValues, int passesDone = 0)
        {
            System.String temp = str;
            for (int i = 0; i < varNameValues.Length; i++)
            {
                // Skipping strings that do not contain the token keeps temp as the same reference
                // as str when nothing matches, which the identity tests in the element walk depend
                // on.
                if (temp.IndexOf(varNameValues[i][0]) >= 0)
                {
                    temp = Utils.replaceString(temp, varNameValues[i][0], varNameValues[i][1]);
                }                
            }
            
            if (!temp.Equals(str) && passesDone < varNameValues.Length)
            {
                temp = replaceVariables(temp, varNameValues, passesDone + 1);
            }

            return temp;
        }

        /// <summary>
        /// For each source child, removes the target child with the same name, then copies source
        /// attributes and children into target. Same-named children are replaced rather than
        /// duplicated.
        /// </summary>
        public static void mixElements(XMLElement source, XMLElement target)
        {
            for (int i = 0; i < source.ChildrenCount; i++)
            {
                target.removeChild(source.getChild(i).Name);
            }
            target.copyAttributes(source);
            target.copyChildren(source);
        }
        
        /// <summary>
        /// The stream is not closed here; the caller closes it, as Main does.
        /// </summary>
        public static XMLElement loadXML(System.IO.Stream input)
        {
            XMLDocument ouput = new XMLDocument();
            ouput.loadXML(input);
            return ouput.RootElement;
        }
        public static XMLElement loadInvalidXML(System.IO.Stream input)
        {
            XMLDocument ouput = new XMLDocument();
            ouput.loadInvalidXML(input);
            return ouput.RootElement;
        }
        
        /// <summary>
        /// Writes through a new XMLDocument; output is not closed here.
        /// </summary>
        public static void saveXML(XMLElement element, System.IO.Stream output)
        {
            XMLDocument outStream = new XMLDocument();
            outStream.writeElement(element, output);
        }
        
        /// <summary>
        /// "." returns root. "child::name" or "child::*" with no slash returns direct children. A
        /// name matching a direct child returns all children of that name. Any other path with '/'
        /// selects its first segment and applies the rest to each match. Example: "a/b/child::c1"
        /// takes root's "a" children, then their "b" children, then the "c1" children of those. A
        /// plain name with no matching child gives an empty array.
        /// </summary>
        public static XMLElement[] select(System.String select, XMLElement root)
        {
            IList retValue = new ArrayList();
            if (select.Equals("."))
            {
                retValue.Add(root);
            }
            else if (select.StartsWith("child::") && select.IndexOf("/") < 0)
            {
                processSelectChild(select, root, retValue);
            }
            else
            {
                System.Object[] obs;
                // The exact-name lookup comes before any split, so a child whose name contains '/'
                // is found directly.
                if (root.getChildByName(select) != null)
                {
                    obs = root.getChildren(select);
                    Utils.copyInto(obs, retValue);
                }
                else if (select.IndexOf("/") >= 0)
                {
                    System.String[] selects = Utils.getTokens(select, "/");
                    // The remaining segments are joined back together and handled by the recursive
                    // call.
                    System.String nextSelect = getRestOfSelect(selects, 1);
                    XMLElement next = root;
                    
                    XMLElement[] partResult = XMLUtilities.select(selects[0], next);
                    for (int i = 0; i < partResult.Length; i++)
                    {
                        obs = XMLUtilities.select(nextSelect, partResult[i]);
                        Utils.copyInto(obs, retValue);
                    }
                }
            }
            // retValue was created as an ArrayList, so this cast holds, and ToArray builds a typed
            // XMLElement array.
            return (XMLElement[])((ArrayList)retValue).ToArray(typeof(XMLElement));
        }

        /// <summary>
        /// Joins segments from start onward with '/': ["a","b","c"] with start 1 gives "b/c".
        /// </summary>
        private static System.String getRestOfSelect(System.String[] selects, int start)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < selects.Length; i++)
            {
                if (sb.Length > 0)
                {
                    sb.Append('/');
                }
                sb.Append(selects[i]);
            }
            return sb.ToString();
        }
        
        private static void processSelectChild(System.String select, XMLElement root, IList children)
        {
            System.String childName = select.Substring("child::".Length);
            // "*" takes every child in index order; any other name takes only the children with
            // that name.
            if (childName.Equals("*"))
            {
                for (int i = 0; i < root.ChildrenCount; i++)
                {
                    children.Add(root.getChild(i));
                }
            }
            else
            {
                System.Object[] obs = root.getChildren(childName);
                Utils.copyInto(obs, children);
            }
        }
        
        /// <summary>
        /// Prints the path between marker lines and dumps each match.
        /// </summary>
        private static void test(System.String select, XMLElement root)
        {
            XMLElement[] result = XMLUtilities.select(select, root);
            System.Console.Out.WriteLine("<---------------" + select + "---------------->");
            for (int i = 0; i < result.Length; i++)
            {
                result[i].dump();
                System.Console.Out.WriteLine("    ");
            }
            System.Console.Out.WriteLine("<------------------------------------->");
        }
        [STAThread]
        public static void Main(System.String[] args)
        {
            try
            {
                // The XML file path comes from args[0]. A missing argument or a read failure ends
                // in the catch below, which prints the stack trace.
                FileStream inStream = new FileStream(args[0], System.IO.FileMode.Open, System.IO.FileAccess.Read);
                XMLElement root = loadXML(inStream);
                inStream.Close();
                test("a/b", root);
                test("a/b/child::*", root);
                test("a/b/child::c1", root);
                test("a/child::*/child::c1", root);
                test("a", root);
                test("child::*", root);
                test("variables/child::var/a", root);
                test("variables/child::var", root);
                test("project/child::symboltable", root);
                test("child::variables", root);
            }
            catch (System.Exception e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
            }
        }
    }
}
