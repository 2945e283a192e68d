/*
 * Turns an exception chain into text for the user. GetAllExceptions walks the tree depth-first,
 * following every inner exception of an AggregateException and the single InnerException
 * otherwise. GetAllUserRelevantExceptions then drops wrapper types and any registered irrelevant
 * types. Messages come from GetMessage, which first tries the handlers from
 * AddExceptionMessageHandler in the order they were added. Both registries are static and shared
 * by the whole process, so a registration affects every later call.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text;

namespace SyviDor.Remote.Shared.Extensions
{
    public static class ExceptionExtensions
    {
        public static string GetFullMessage(this Exception self)
        {
            return self.GetAllUserRelevantExceptions().GetFullMessage();
        }

        public static string GetFullMessage(this IList<Exception> self)
        {
            // Distinct drops repeated messages, so a wrapper that reuses its inner message appears
            // once; an empty list yields an empty string.
            return string.Join(Environment.NewLine, self.Select(f => f.GetMessage()).Distinct());
        }

        public static string ImprovedToString(this Exception self)
        {
            return self.GetAllUserRelevantExceptions().ImprovedToString();
        }
        
        public static string ImprovedToString(this IList<Exception> self)
        {
            var builder = new StringBuilder();
            foreach (var exception in self)
            {
                builder.AppendLine($"[{exception.GetType().Name}]");
                builder.AppendLine(exception.GetMessage());
                // StackTrace is null for an exception that was never thrown, and then only a blank
                // line is added.
                builder.AppendLine(exception.StackTrace);
                builder.AppendLine();
            }

            // TrimEnd strips the trailing blank lines left by the last entry.
            return builder.TrimEnd().ToString();
        }

        private static readonly ConcurrentQueue<(Type Type, Func<Exception, string> Func)> s_getExceptionMessageFuncs = new();

        public static void AddExceptionMessageHandler<T>(Func<T, string> func)
            where T : Exception
        {
            // The cast wrapper lets handlers for different exception types share one queue, which
            // keeps registration order.
            s_getExceptionMessageFuncs.Enqueue((typeof(T), x => func((T)x)));
        }

        public static string GetMessage(this Exception self)
        {
            foreach (var (type, func) in s_getExceptionMessageFuncs)
            {
                // IsInstanceOfType also matches subclasses; a handler that returns blank text
                // falls through to the next handler and finally to Message.
                if (type.IsInstanceOfType(self))
                {
                    var returnValue = func(self);
                    if (!string.IsNullOrWhiteSpace(returnValue))
                    {
                        return returnValue;
                    }
                }
            }

            return self.Message;
        }

        private static readonly ConcurrentBag<Type> s_userIrrelevantExceptions = new();

        public static void AddUserIrrelevantException<T>()
            where T : Exception
        {
            s_userIrrelevantExceptions.Add(typeof(T));
        }

        public static IList<Exception> GetAllUserRelevantExceptions(this Exception self)
        {
            return self
                .GetAllExceptions()
                .Where(f => f is not AggregateException)
                .Where(f => f is not TargetInvocationException)
                .Where(
                    f =>
                    {
                        return s_userIrrelevantExceptions.All(irrelevantExceptionType => !irrelevantExceptionType.IsInstanceOfType(f));
                    })
                .ToList();
        }

        public static Exception? GetException(this Exception self, Type type)
        {
            return self.GetAllExceptions().FirstOrDefault(type.IsInstanceOfType);
        }

        public static T? GetException<T>(this Exception self)
            where T : Exception
        {
            return self.GetAllExceptions().OfType<T>().FirstOrDefault();
        }

        public static IList<Exception> GetAllExceptions(this Exception self)
        {
            return new List<Exception>()
                .Append(self)
                .Flatten(GetExceptions)
                .ToList();
        }

        public static IList<Exception> GetExceptions(this Exception self)
        {
            if (self is AggregateException aggregateException)
            {
                // InnerExceptions lists every inner exception, whereas InnerException gives only
                // the first.
                return aggregateException.InnerExceptions;
            }

            if (self.InnerException != null)
            {
                return new List<Exception> { self.InnerException };
            }

            return new List<Exception>();
        }
    }
}
