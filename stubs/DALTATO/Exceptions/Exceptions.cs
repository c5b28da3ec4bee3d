// Stand-in for the maker's framework (DALTATO): the business exceptions that the controller base turns into HTTP answers.
namespace DALTATO.Exceptions
{
    public class ConflictException : Exception
    {
        public ConflictException(string message) : base(message) { }
    }

    public class DependencyException : Exception
    {
        public DependencyException(string message) : base(message) { }
    }

    public class ModelNotValidException : Exception
    {
        public ModelNotValidException(string message) : base(message) { }
    }

    public class NotExistException : Exception
    {
        public NotExistException(string message) : base(message) { }
    }

    public class NotModifiedException : Exception
    {
        public NotModifiedException(string message) : base(message) { }
    }

    public class ServerErrorException : Exception
    {
        public ServerErrorException(string message) : base(message) { }
    }

    public class UnAuthorizedException : Exception
    {
        public UnAuthorizedException(string message) : base(message) { }
    }

    public class CustomException : Exception
    {
        public CustomException(string message) : base(message) { }
    }
}
