/*
 * Carries a trace's switch name, which TraceBase fixes at construction and writes into each
 * TraceMessage.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
   public interface ITraceSwitchable
   {
      string Switch { get; }
   }
}
