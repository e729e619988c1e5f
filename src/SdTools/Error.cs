using System;

namespace SdTools
{
    /// <summary>
    /// Error passed to the error callbacks: its kind and the exception behind it.
    /// </summary>
    public class Error
    {
        private enErrorType _errorType;
        private Exception _exception;

        public Error(enErrorType pErrorType, Exception pException)
        {
            _errorType = pErrorType;
            _exception = pException;
        }

        public enErrorType ErrorType
        {
            get { return _errorType; }
        }

        public string Message
        {
            get { return _exception.Message; }
        }
    }
}
