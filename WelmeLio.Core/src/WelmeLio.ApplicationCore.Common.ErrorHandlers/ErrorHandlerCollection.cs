using System;
using System.Collections.Generic;
using WelmeLio.Core.Architecture.Logging;

namespace WelmeLio.ApplicationCore.Common.ErrorHandlers
{
    /// <summary>The crash handlers, run in the order they were added.</summary>
    public class ErrorHandlerCollection : List<IErrorHandler>
    {
        /// <summary>Runs every handler; a handler that fails itself does not stop the others.</summary>
        public void Run(ErrorReport report)
        {
            foreach (var handler in ToArray())
            {
                try
                {
                    handler.Handle(report);
                }
                catch (Exception ex)
                {
                    Logging.WriteError("Error handler " + handler.GetType().Name, ex);
                }
            }
        }
    }
}
