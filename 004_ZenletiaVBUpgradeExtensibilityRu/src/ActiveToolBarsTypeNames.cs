/*
 * Holds the ActiveToolBars type names as shared StringAtom values, so that rule code can compare
 * or emit these names without building new atoms each time. Each field is a static initialized
 * once when the class is first used, so every reader gets the same atom instance. The public
 * constructor creates no per-instance state, and all values are reached through the static fields.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
    [Serializable]

    public class ActiveToolBarsTypeNames
    { 
        public ActiveToolBarsTypeNames() {} 
        public static StringAtom IssMenuTypeName = new StringAtom("ActiveToolBars.ISSMenu");
        /// <summary>
        /// The fakeType_ entries form one group of prefixed names, running from here through the
        /// button entry, and sit beside the ISS names for the menu, tool, toolbar and their
        /// collections.
        /// </summary>
        public static StringAtom FakeTextBoxTypeName = new StringAtom("ActiveToolBars.fakeType_TextBox");
        public static StringAtom FakeSeparatorTypeName = new StringAtom("ActiveToolBars.fakeType_Separator");
        public static StringAtom FakeMenuItemTypeName = new StringAtom("ActiveToolBars.fakeType_MenuItem");
        public static StringAtom FakeLabelTypeName = new StringAtom("ActiveToolBars.fakeType_Label");
        public static StringAtom FakeComboBoxTypeName = new StringAtom("ActiveToolBars.fakeType_ComboBox");
        public static StringAtom FakeDropDownTypeName = new StringAtom("ActiveToolBars.fakeType_DropDown");
        public static StringAtom FakeButtonTypeName = new StringAtom("ActiveToolBars.fakeType_Button");
        public static StringAtom IssToolTypeName = new StringAtom("ActiveToolBars.ISSTool");
        public static StringAtom IssToolsCollectionTypeName = new StringAtom("ActiveToolBars.ISSToolsCollection");
        public static StringAtom IssToolBarTypeName = new StringAtom("ActiveToolBars.ISSToolBar");
        public static StringAtom IssToolBarsCollectionTypeName = new StringAtom("ActiveToolBars.ISSToolBarsCollection");
        /// <summary>
        /// The root SSActiveToolBars name ends the list of type names, and the empty-string atom
        /// that follows is the one entry that is not a type name.
        /// </summary>
        public static StringAtom SsActiveToolBarsTypeName = new StringAtom("ActiveToolBars.SSActiveToolBars");
        public static StringAtom EmptyStringValue = new StringAtom("");
    }
}
