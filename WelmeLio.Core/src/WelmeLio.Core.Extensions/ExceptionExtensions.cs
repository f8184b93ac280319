using System;
using System.Reflection;

namespace WelmeLio.Core.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The real cause under reflection and task wrappers (TargetInvocationException,
        /// AggregateException with one inner exception); the exception itself otherwise.
        /// </summary>
        public static Exception GetInnerException(this Exception ex)
        {
            while (ex.InnerException != null &&
                   (ex is TargetInvocationException || ex is AggregateException ae && ae.InnerExceptions.Count == 1))
                ex = ex.InnerException;
            return ex;
        }
    }
}
