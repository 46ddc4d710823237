/*
 * Holds one trace entry (category, switch name and message) and converts it to and from JSON with
 * a single, lazily created JavaScriptSerializer capped at MaxMessageBuffer characters. Implicit
 * conversions go both ways: a TraceMessage serializes through ToString, and a string is
 * deserialized after an emptiness check. IsValidMessage and TryParse wrap that parse, so malformed
 * text or a missing Message or Switch yields false instead of an exception; FromString is the
 * throwing form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Web.Script.Serialization;
using IxnoTec.WindowsAzure.Core;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   public class TraceMessage
   {
      public const int MaxMessageBuffer = 65536;

      private static JavaScriptSerializer javaScriptSerializer;

      public TraceMessage()
      { }

      public TraceMessage(System.Diagnostics.TraceLevel level, string @switch, string message)
      {
         Category = level.ToString();
         Switch = @switch;
         Message = message;
      }

      public TraceMessage(string category, string @switch, string message)
      {
         Category = category;
         Switch = @switch;
         Message = message;
      }

      public string Category { get; set; }
      public string Switch { get; set; }
      public string Message { get; set; }

      private static JavaScriptSerializer JavaScriptSerializer
      {
         get
         {
            // MaxJsonLength caps the JSON length. Text over the cap makes the serializer throw,
            // and IsValidMessage's catch blocks turn that into false when parsing.
            return javaScriptSerializer ?? (javaScriptSerializer = new JavaScriptSerializer { MaxJsonLength = MaxMessageBuffer });
         }
      }

      public static implicit operator TraceMessage(string traceMessage)
      {
         Assumes.NotNullOrEmpty(traceMessage, "traceMessage", Properties.Strings.NullOrEmptyTraceMessageString);
         return JavaScriptSerializer.Deserialize<TraceMessage>(traceMessage);
      }

      public static bool IsValidMessage(string message)
      {
         if (string.IsNullOrEmpty(message))
            return false;

         TraceMessage traceMessage;
         try
         {
            // The cast runs the implicit string operator, which deserializes the JSON. JSON that
            // parses but lacks a value still fails the check below: {"Category":"Error"}
            // deserializes with Message and Switch null, so the result is false.
            traceMessage = (TraceMessage) message;
         }
         catch (ArgumentNullException)
         {
            return false;
         }
         catch (ArgumentException)
         {
            return false;
         }
         catch (InvalidOperationException)
         {
            return false;
         }

         return !string.IsNullOrEmpty(traceMessage.Message) && !string.IsNullOrEmpty(traceMessage.Switch);
      }

      public static bool TryParse(string message, out TraceMessage traceMessage)
      {
         traceMessage = default( TraceMessage );
         if (IsValidMessage(message))
            traceMessage = (TraceMessage) message;

         return traceMessage != null;
      }

      [SuppressMessage("Microsoft.Design",
         "CA1062:Validate arguments of public methods",
         MessageId = "0",
         Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
      public static TraceMessage FromString(string traceMessage)
      {
         Assumes.NotNullOrEmpty(traceMessage, "traceMessage", Properties.Strings.ExpectedARealTraceMessage);
         return (TraceMessage) traceMessage;
      }

      [SuppressMessage("Microsoft.Design",
         "CA1062:Validate arguments of public methods",
         MessageId = "0",
         Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
      public static implicit operator string(TraceMessage traceMessage)
      {
         Assumes.NotNull(traceMessage, "traceMessage");
         // ToString serializes the three public properties as a JSON object, with unset properties
         // written as null.
         return traceMessage.ToString();
      }

      public override string ToString()
      {
         return JavaScriptSerializer.Serialize(this);
      }
   }
}
