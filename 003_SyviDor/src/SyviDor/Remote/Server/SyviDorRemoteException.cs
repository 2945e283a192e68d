using System;

namespace SyviDor.Remote.Server
{
    [Serializable()]
    public class SyviDorRemoteException : System.Exception
    {
        public SyviDorRemoteException()
            : base() { }

        public SyviDorRemoteException(string message)
            : base(message) { }

        public SyviDorRemoteException(string message, System.Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Lets runtime serialization rebuild the exception from SerializationInfo, as the
        /// [Serializable] attribute on the class expects.
        /// </summary>
        protected SyviDorRemoteException(System.Runtime.Serialization.SerializationInfo serializationInfo,
            System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }
    }
}
