/*
 * Shared base for traces. It fixes a switch name at construction, taken from a type's full name or
 * from an explicit string, and keeps the ITraceSwitchProvider that answers every level flag except
 * Critical. Subclasses call SwitchFormat to turn a category or TraceLevel plus a message into a
 * JSON string: the TraceMessage built there converts implicitly to its serialized form when
 * returned as a string.
 */
using System;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   public abstract class TraceBase : ITraceSwitchable, ITraceControls
   {
      protected TraceBase(Type toLogFor, ITraceSwitchProvider traceSwitchProvider)
      {
         if (toLogFor == null)
            throw new ArgumentNullException("toLogFor");

         if (traceSwitchProvider == null)
            throw new ArgumentNullException("traceSwitchProvider");

         // The switch name is the type's full name, for example
         // "IxnoTec.WindowsAzure.Diagnostics.TraceBase".
         Switch = toLogFor.FullName;
         TraceSwitchProvider = traceSwitchProvider;
      }

      protected TraceBase(string @switch, ITraceSwitchProvider traceSwitchProvider)
      {
         if (@switch == null)
            throw new ArgumentNullException("switch");

         // Null was rejected just above, so this check only catches the empty string, which is
         // reported as out of range rather than null.
         if (string.IsNullOrEmpty(@switch))
            throw new ArgumentOutOfRangeException("switch");

         if (traceSwitchProvider == null)
            throw new ArgumentNullException("traceSwitchProvider");

         Switch = @switch;
         TraceSwitchProvider = traceSwitchProvider;
      }

      public string Switch { get; private set; }

      public bool Disabled
      {
         // Each flag is fetched from the provider on every access, passing this trace, and nothing
         // is cached here.
         get { return TraceSwitchProvider.Disabled(this); }
      }

      public bool VerboseEnabled
      {
         get { return TraceSwitchProvider.VerboseEnabled(this); }
      }

      public bool InformationEnabled
      {
         get { return TraceSwitchProvider.InformationEnabled(this); }
      }

      public bool WarningEnabled
      {
         get { return TraceSwitchProvider.WarningEnabled(this); }
      }

      public bool ErrorEnabled
      {
         get { return TraceSwitchProvider.ErrorEnabled(this); }
      }

      public bool CriticalEnabled
      {
         // Critical output is never switched off, whatever the provider holds.
         get { return true; }
      }

      protected internal ITraceSwitchProvider TraceSwitchProvider { get; private set; }

      protected string SwitchFormat(string category, string message)
      {
         return new TraceMessage(category, Switch, message);
      }

      protected string SwitchFormat(System.Diagnostics.TraceLevel level, string message)
      {
         // A TraceLevel becomes its enum name, so TraceLevel.Warning gives the category "Warning".
         return SwitchFormat(level.ToString(), message);
      }
   }
}
