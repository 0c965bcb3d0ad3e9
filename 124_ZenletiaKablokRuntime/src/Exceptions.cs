using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Kablok.Runtime.exceptions
{
    /// <summary>Thrown when no rule matches an expression.</summary>
    [Serializable]
    public class OutOfTheLanguageException : Exception
    {
        public Flowable exp;

        public OutOfTheLanguageException(Flowable exp) : base("Out of the language: " + (exp == null ? "null" : exp.ToString()))
        {
            this.exp = exp;
        }
    }

    /// <summary>A runtime error: wrong argument counts, unbound names, symbolic values in conditions.</summary>
    [Serializable]
    public class UnknownErrorException : Exception
    {
        public UnknownErrorException(string message) : base(message) { }
    }

    /// <summary>An error raised by Kablok code with throw; type tells handlers which error it is.</summary>
    [Serializable]
    public class UserThrownKablokException : Exception
    {
        public Sexp type;
        public Flowable value;

        public UserThrownKablokException(Sexp type, Flowable value)
            : base("Uncaught " + type + (value == null ? "" : ": " + value))
        {
            this.type = type;
            this.value = value;
        }
    }

    /// <summary>An error raised by Kablok code with a message of its own (the error primitive).</summary>
    [Serializable]
    public class UserDefinedErrorException : Exception
    {
        public UserDefinedErrorException(string message) : base(message) { }
    }

    [Serializable]
    public class CplOutOfLanguageException : Exception
    {
        public CplOutOfLanguageException() { }
        public CplOutOfLanguageException(string message) : base(message) { }
    }
}
