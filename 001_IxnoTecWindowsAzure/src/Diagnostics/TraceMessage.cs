using System;
using System.Diagnostics;
using IxnoTec.WindowsAzure.Properties;
using IxnoTec.WindowsAzure.Utils;

namespace IxnoTec.WindowsAzure.Diagnostics
{
  public struct TraceMessage
  {
    public const string MessageSeparator = "¤";

    private TraceLevel traceLevel;
    private string @switch;
    private string message;

    public TraceMessage(TraceLevel traceLevel, string @switch, string message)
    {
      this.traceLevel = traceLevel;
      this.@switch = @switch;
      this.message = message;
    }

    public TraceLevel TraceLevel
    {
      get { return this.traceLevel; }
    }

    public string Switch
    {
      get { return this.@switch; }
    }

    public string Message
    {
      get { return this.message; }
    }

    public override string ToString()
    {
      // Produces "Warning¤Sw¤hi" for (TraceLevel.Warning, "Sw", "hi"). If the switch or text
      // contains the separator, parsing yields more than three tokens and the entry comes back
      // through the fallback branch.
      return TraceLevel + MessageSeparator + Switch + MessageSeparator + message;
    }

    public static TraceMessage FromString(string traceMessageString)
    {
      return traceMessageString;
    }

    public static implicit operator string(TraceMessage traceMessage)
    {
      return traceMessage.ToString();
    }

    public static implicit operator TraceMessage(string traceMessageString)
    {
      // Null or empty input throws, so call IsValidMessage first on strings received from the
      // queue.
      if (string.IsNullOrEmpty(traceMessageString)) throw new ArgumentNullException("traceMessageString", Strings.NullOrEmptyTraceMessageString);

      string[] tokens = traceMessageString.Split(new[] { MessageSeparator }, StringSplitOptions.None);

      TraceLevel traceLevel;
      string @switch;
      string message;
      // Anything other than exactly three tokens does not throw. It becomes an Off entry with an
      // empty switch, and the whole input is wrapped into its text.
      if (tokens.Length == 3)
      {
        traceLevel = tokens[0].ToEnum<TraceLevel>();
        @switch = tokens[1];
        message = tokens[2];
      }
      else
      {
        traceLevel = TraceLevel.Off;
        @switch = string.Empty;
        message = "This trace message string was not creaed from calling Trace.<some method>: <{0}>".F(traceMessageString);
      }

      return new TraceMessage(traceLevel, @switch, message);
    }

    /// <summary>
    /// Check if this trace message is valid
    /// </summary>
    /// <param name="message">cloud storage trace message</param>
    /// <returns>True if the message has the correct format; otherwise false</returns>
    /// <remarks>This is needed because the cloud storage queue may return empty messages, and also messages that
    /// were not created by this tracing switch for some strange reason</remarks>
    /// <seealso cref="http://stackoverflow.com/q/12167930/253156">Azure retrieved empty messages</seealso>
    public static bool IsValidMessage(string message)
    {
      if (string.IsNullOrEmpty(message)) return false;

      // Pre-parse validation
      string[] tokens = message.Split(new[] { MessageSeparator }, StringSplitOptions.None);
      TraceLevel level = 0;
      // Split keeps empty tokens, so "¤¤" gives three tokens and passes only if the first one
      // parses as a TraceLevel.
      return tokens.Length == 3 && Enum.TryParse(tokens[0], out level);
    }
  }
}
