/*
 * Returns all text written to Console.Error while an action runs, by swapping a string buffer in
 * as the error stream.
 */
using System;
using System.IO;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// Captures what Debug.LogError writes while an action runs.
    /// </summary>
    public static class Log
    {
        public static string Errors(Action action)
        {
            var writer = new StringWriter();
            var console = Console.Error;
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                // The previous stream is restored in finally, so an action that throws still
                // leaves it in place.
                Console.SetError(console);
            }
            return writer.ToString();
        }
    }
}
