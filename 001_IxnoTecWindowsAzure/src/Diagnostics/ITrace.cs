using System;

namespace IxnoTec.WindowsAzure.Diagnostics
{
    /// <summary>
    /// Every level has overloads with zero to six generic arguments, each with and without a format
    /// provider. The Func overloads let the message be built only when that level is enabled.
    /// </summary>
    public interface ITrace : ITraceSwitchable, ITraceControls
    {
        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Verbose(Func<string> message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Verbose(string message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        void Verbose<TArg>(string message, TArg arg);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg>(string message, TArg arg, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Information(Func<string> message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Information(string message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        void Information<TArg>(string message, TArg arg);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg>(string message, TArg arg, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Warning(Func<string> message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        void Warning<TArg>(string message, TArg arg);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Warning(string message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg>(string message, TArg arg, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Error(Func<string> message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        void Error(string message);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        void Error<TArg>(string message, TArg arg);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg>(string message, TArg arg, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4,
            TArg5 arg5, IFormatProvider provider);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6);

        /// <summary>
        ///     This will be logged only when the switch is true.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="arg1">An object to format.</param>
        /// <param name="arg2">An object to format.</param>
        /// <param name="arg3">An object to format.</param>
        /// <param name="arg4">An object to format.</param>
        /// <param name="arg5">An object to format.</param>
        /// <param name="arg6">An object to format.</param>
        /// <param name="provider">The culture specific formatting instructions.</param>
        void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3,
            TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider);
    }
}
