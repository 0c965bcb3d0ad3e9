/*
 * Deserializes an ExceptionEvent from JSON that may lack some serialized exception fields. It
 * parses the text into a JObject, fills absent fields on the Exception object and on each nested
 * InnerException with defaults, then re-serializes the result and binds it with Json.NET.
 */
using System;
using Miberia.Common.TelemetryMonitor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Miberia.Common.TelemetryMonitor.Utils;

public static class RobustDeserializer
{
    public static ExceptionEvent? DeserializeExceptionEvent(string json)
    {
        // Invalid JSON or a non-object root throws from Parse, and the exception is not caught
        // here.
        JObject jsonObject = JObject.Parse(json);

        AddMissingProperties(jsonObject["Exception"]);

        string exceptionEvent = jsonObject.ToString();

        ExceptionEvent? resultExceptionEvent = JsonConvert.DeserializeObject<ExceptionEvent>(exceptionEvent);

        return resultExceptionEvent;
    }

    /// <summary>
    /// Recursion ends when the token is absent, is JSON null or is not an object.
    /// </summary>
    static void AddMissingProperties(JToken? exceptionToken)
    {
        JObject? exceptionObject = exceptionToken as JObject;

        if(exceptionObject is null)
        {
            return;
        }

        // ExceptionMethod defaults to JSON null, and the rest default to 0 or an empty string.
        SetMissingPropertyToNull(exceptionObject, "ExceptionMethod");
        SetMissingProperty(exceptionObject, "RemoteStackIndex", 0);
        SetMissingProperty(exceptionObject, "ClassName", string.Empty);
        SetMissingProperty(exceptionObject, "HelpURL", string.Empty);
        SetMissingProperty(exceptionObject, "StackTraceString", string.Empty);
        SetMissingProperty(exceptionObject, "RemoteStackTraceString", string.Empty);

        AddMissingProperties(exceptionObject["InnerException"]);
    }

    static void SetMissingProperty(JObject obj, string propertyName, object propertyValue)
    {
        // Only absent keys are filled, so a key that is present with a null value is left as it
        // is.
        if(!obj.ContainsKey(propertyName))
        {
            obj[propertyName] = JToken.FromObject(propertyValue);
        }
    }

    static void SetMissingPropertyToNull(JObject obj, string propertyName)
    {
        if(!obj.ContainsKey(propertyName))
        {
            obj[propertyName] = JValue.CreateNull();
        }
    }
}
