/*
 * Stand-in for the outside code-protection/licensing runtime that holds the bodies of protected
 * methods. Those bodies are not here, so it refuses to run any of them.
 */
using System;

namespace Microsoft.Licensing
{
    public static class SLMRuntime
    {
        /// <summary>Would run the protected method methodId on instance; always throws.</summary>
        public static object ExecuteMethod(object instance, string methodId, string extra, object[] args, object reserved1, object reserved2)
        {
            throw new UnauthorizedAccessException(
                "Protected method " + methodId + " cannot run: the code-protection runtime is not available in this build.");
        }
    }
}
