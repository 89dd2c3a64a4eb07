/*
 * Builds an application exception for failed native calls, with a message that names the call and,
 * for known NativeError codes, says what went wrong. Every constructor goes through ErrorMessage,
 * and ErrorCode keeps the raw code, with -1 meaning no specific code was given.
 */
using System;

namespace System
{
    public class ErrorInNativeMethodException : ApplicationException
    {
        public ErrorInNativeMethodException() : base(ErrorMessage(null, -1))
        {
            this.ErrorCode = -1;
        }

        public ErrorInNativeMethodException(String methodName) : base(ErrorMessage(methodName, -1)) 
        {
            this.ErrorCode = -1;
        }

        public ErrorInNativeMethodException(String methodName, Exception inner)
            : base(ErrorMessage(methodName, -1), inner) 
        {
            this.ErrorCode = -1;
        }
        public ErrorInNativeMethodException(String methodName, int error)
            : base(ErrorMessage(methodName, error))
        {
            this.ErrorCode = error;
        }


        public int ErrorCode { get; private set; }


        /// <summary>
        /// A null method name always gives the generic message, whatever the code, and -1 gives the
        /// unspecified message. Callers cast UInt32 status values to int, so a native code of
        /// 0xFFFFFFFF also arrives here as -1.
        /// </summary>
        private static String ErrorMessage(String methodName, int error)
        {
            if (methodName == null)
                return "An error has occured in the native method.";
            if (error == -1)
                return "An unspecified error has occured in the native method " + methodName;

            String str = "An error has occured in the native method " + methodName + ". ";

            switch (error)
            {
                case (int)NativeError.DevNotExist: // NO_RADIO
                    str += "No radio or expansion pack attached.";
                    break;
                case (int)NativeError.GenFailure:
                    str += "An internal problem occurered.";
                    break;
                case (int)NativeError.InsufficientBuffer:
                    str += "The buffer used is too small.";
                    break;
                case (int)NativeError.InvalidData:
                    str += "A NULL or bad parameter was used.";
                    break;
                case (int)NativeError.NotSupported:
                    str += "The function is not supported on this platform.";
                    break;

                default:
                    // A code with no named case keeps its number in the text: if 1234 is not a
                    // named code, the message ends "An error code of 1234 was returned."
                    str += string.Format("An error code of {0} was returned.", error);
                    break;
            }

            return str;
        }




    }
}
