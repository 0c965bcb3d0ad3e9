/*
 * Holds as string atoms the WebClass event names, plus the fully qualified type names
 * WebClassLibrary.WebClass and WebClassLibrary.WebItem. All of them are created once when the type
 * initializes. The fields are public and not readonly, so an assignment anywhere changes the value
 * every reader sees.
 */
namespace Zenletia.VBUpgrade.ResourceTranslationsVisualBasicMappings_WebClassEventMapping
{
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    [Serializable()]
    public class WebClassEventNames
    {
        public static StringAtom StartEventName = new StringAtom("Start");
        public static StringAtom RespondEventName = new StringAtom("Respond");
        public static StringAtom EndRequestEventName = new StringAtom("EndRequest");
        /// <summary>
        /// Unlike the bare event names around them, these two are qualified with the
        /// WebClassLibrary namespace.
        /// </summary>
        public static StringAtom WebClassTypeName = new StringAtom("WebClassLibrary.WebClass");
        public static StringAtom WebItemTypeName = new StringAtom("WebClassLibrary.WebItem");
        public static StringAtom TerminateEventName = new StringAtom("Terminate");
        public static StringAtom BeginRequestEventName = new StringAtom("BeginRequest");
        public static StringAtom UserEventName = new StringAtom("UserEvent");
        public static StringAtom ProcessTagEventName = new StringAtom("ProcessTag");
        public static StringAtom FatalErrorResponseEventName = new StringAtom("FatalErrorResponse");
        public static StringAtom EmptyEventName = new StringAtom("");
        public static StringAtom InitializeEventName = new StringAtom("Initialize");
    }
}
