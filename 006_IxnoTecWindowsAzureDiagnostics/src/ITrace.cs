/*
 * Declares the whole tracing surface that callers program against, joining a switch name,
 * per-level enabled flags and the core trace contract into one interface. It offers three call
 * styles. The first is members shaped like System.Diagnostics.Trace (TraceInformation, Write,
 * WriteLine and their If variants), which take plain strings, objects or params arrays. The second
 * is category-tagged writes. The third is level-named methods, Verbose through Critical, which
 * take a deferred message delegate or a message with one to six typed arguments, several also with
 * an IFormatProvider. Callers can read the ITraceControls flags to skip work before calling any of
 * them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using IxnoTec.WindowsAzure.Core.Diagnostics;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   /// <summary>
   /// Inheriting ITraceSwitchable and ITraceControls means every trace exposes the switch name it
   /// was created with and the level flags, which TraceBase supplies by asking its
   /// ITraceSwitchProvider on each read.
   /// </summary>
   public interface ITrace : ITraceSwitchable, ITraceControls, IxnoTec.WindowsAzure.Core.Diagnostics.ITrace
   {
      /// <summary>
      /// These take the same shapes as the static Trace.TraceInformation, TraceWarning and
      /// TraceError. With the params overloads, the compiler builds the object array at the call
      /// site, so that allocation happens even when the level turns out to be off.
      /// </summary>
      void TraceInformation(string message);
      void TraceInformation(string format, params object[] args);
      void TraceWarning(string message);
      void TraceWarning(string format, params object[] args);
      void TraceError(string message);
      void TraceError(string format, params object[] args);

      /// <summary>
      /// Write and WriteLine follow the System.Diagnostics.Trace overload set: an object or a
      /// string, optionally followed by a category string that labels the entry alongside the
      /// switch name.
      /// </summary>
      void Write(object value);
      void Write(string message);
      void Write(object value, string category);
      void Write(string message, string category);
      /// <summary>
      /// The condition comes first, as in Trace.WriteIf. It is evaluated by the caller before the
      /// call, so any message text passed alongside is built whether or not the condition is true.
      /// </summary>
      void WriteIf(bool condition, string message);
      void WriteIf(bool condition, object value, string category);
      void WriteIf(bool condition, string message, string category);
      /// <summary>
      /// WriteLine takes the same argument shapes as Write, so moving between the two needs no
      /// change to the arguments.
      /// </summary>
      void WriteLine(object value);
      void WriteLine(string message);
      void WriteLine(object value, string category);
      void WriteLine(string message, string category);
      void WriteLineIf(bool condition, object value);
      void WriteLineIf(bool condition, string message);
      void WriteLineIf(bool condition, object value, string category);
      void WriteLineIf(bool condition, string message, string category);

      /// <summary>
      /// The Func&lt;string&gt; overloads take a delegate instead of text, so an implementation can
      /// check VerboseEnabled, or the matching flag for the other levels, before invoking it and
      /// skip building the string when the level is off.
      /// </summary>
      void Verbose(Func<string> message);
      void Verbose(string message);
      /// <summary>
      /// Typed generic arguments replace params object[], so value types are passed as they are and
      /// no array is allocated at the call site. The message and its arguments travel separately,
      /// leaving the combining to the implementation.
      /// </summary>
      void Verbose<TArg>(string message, TArg arg);
      /// <summary>
      /// The IFormatProvider overloads let the caller choose the culture used for numbers and dates
      /// in the arguments, instead of leaving that choice to the implementation.
      /// </summary>
      void Verbose<TArg>(string message, TArg arg, IFormatProvider provider);
      void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);
      void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);
      void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);
      void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         IFormatProvider provider);
      void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
      void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         IFormatProvider provider);
      void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5);
      void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5, IFormatProvider provider);
      void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6);
      void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

      /// <summary>
      /// The Information overloads mirror the Verbose ones for the next level down in verbosity,
      /// including the delegate form for text that is costly to build.
      /// </summary>
      void Information(Func<string> message);
      void Information<TArg>(string message, TArg arg, IFormatProvider provider);
      void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);
      void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         IFormatProvider provider);
      void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         IFormatProvider provider);
      void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5);
      void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, IFormatProvider provider);
      void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6);
      void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

      /// <summary>
      /// Warning covers the same level as TraceWarning but adds the delegate and typed-argument
      /// shapes that TraceWarning does not have.
      /// </summary>
      void Warning(Func<string> message);
      void Warning<TArg>(string message, TArg arg, IFormatProvider provider);
      void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);
      void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);
      void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         IFormatProvider provider);
      void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
      void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         IFormatProvider provider);
      void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5);
      void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5, IFormatProvider provider);
      void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6);
      void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

      /// <summary>
      /// CA1716 flags Error because it is a keyword in another .NET language, where callers would
      /// have to escape the member name. SuppressMessage only affects the code analyzer and has no
      /// runtime effect. A suppression applies to one member, so it is repeated on every Error
      /// overload.
      /// </summary>
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error(Func<string> message);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg>(string message, TArg arg, IFormatProvider provider);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         IFormatProvider provider);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5, IFormatProvider provider);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6);
      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "Error",
         Justification = "Trace.TraceError is not a better name. Trace.Error makes perfect sense.")]
      void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

      /// <summary>
      /// Critical has the full set of shapes, and TraceBase fixes CriticalEnabled at true, so a
      /// CriticalEnabled check never hides these calls for traces built on TraceBase.
      /// </summary>
      void Critical(Func<string> message);
      void Critical(string message);
      void Critical<TArg>(string message, TArg arg);
      void Critical<TArg>(string message, TArg arg, IFormatProvider provider);
      void Critical<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);
      void Critical<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);
      void Critical<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);
      void Critical<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         IFormatProvider provider);
      void Critical<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
      void Critical<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         IFormatProvider provider);
      void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5);
      void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
         TArg5 arg5, IFormatProvider provider);
      void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6);
      void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
         TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);
   }
}
