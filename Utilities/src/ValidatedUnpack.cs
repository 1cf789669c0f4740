/*
 * Collects unpacking errors, each holding a type, a dotted field path and a description, and turns
 * them into exceptions on request. Child results merge into a parent with the field name prefixed
 * to each path, so every error keeps the full route to the field that failed.
 * ThrowExceptionIfError throws a ValidatedUnpackException for the first error of the chosen types,
 * in the order the errors were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    public class ValidatedUnpackResult
    {
        private List<ValidatedUnpackError> errors = new List<ValidatedUnpackError>();

        /// <summary>
        /// Each read returns a new empty result, so callers adding errors never share one instance.
        /// </summary>
        public static ValidatedUnpackResult Success { get { return new ValidatedUnpackResult(); } }

        public static ValidatedUnpackResult GetEndOfStreamResult(string description)
        {
            var ret = new ValidatedUnpackResult();
            // "[N/A]" is used as the path because no field is named here.
            ret.AddEndOfStreamError("[N/A]", description);
            return ret;
        }

        public bool IsSuccess { get { return errors.Count == 0; } }

        /// <summary>
        /// Returns a copy, so callers cannot change the list inside.
        /// </summary>
        public IEnumerable<ValidatedUnpackError> Errors { get { return errors.ToList(); } }

        public void AddFieldOutOfRangeError(string path, string description)
        {
            errors.Add(new ValidatedUnpackError(ValidatedUnpackErrorType.FieldOutOfRange, path, description));
        }

        public void AddEndOfStreamError(string path, string description)
        {
            errors.Add(new ValidatedUnpackError(ValidatedUnpackErrorType.EndOfStream, path, description));
        }

        public void AddChildError(string fieldName, ValidatedUnpackError error)
        {
            var pathToPrepend = fieldName + ".";
            // Example: fieldName "Packet" and child path "Header.Length" give
            // "Packet.Header.Length".
            errors.Add(new ValidatedUnpackError(error.ErrorType, pathToPrepend + error.Path, error.ErrorDescription));
        }

        public void AddChildResult(string fieldName, ValidatedUnpackResult result)
        {
            ListOps.ForEach(result.Errors, e => AddChildError(fieldName, e));
        }

        public void Append(ValidatedUnpackResult other)
        {
            errors.AddRange(other.Errors);
        }

        public void ThrowExceptionIfError()
        {
            // The params overload throws nothing when given no types, so this form names both
            // types.
            ThrowExceptionIfError(new ValidatedUnpackErrorType[] { ValidatedUnpackErrorType.FieldOutOfRange, ValidatedUnpackErrorType.EndOfStream });
        }

        public void ThrowExceptionIfError(params ValidatedUnpackErrorType[] errorTypes)
        {
            var firstError = errors.FirstOrDefault(e => errorTypes.Contains(e.ErrorType));
            if (firstError != null) firstError.ThrowException();
        }
    }

    public class ValidatedUnpackError
    {
        private static string GetErrorTypeName(ValidatedUnpackErrorType type)
        {
            switch (type)
            {
                case ValidatedUnpackErrorType.FieldOutOfRange: return "Field out of bounds";
                case ValidatedUnpackErrorType.EndOfStream: return "End of stream";
                // Any other enum value throws here, which also makes ToString and GetShortName
                // throw for that value.
                default: throw new NotSupportedException();
            }
        }

        public ValidatedUnpackErrorType ErrorType { get; private set; }
        public string Path { get; private set; }
        public string ErrorDescription { get; private set; }

        public ValidatedUnpackError(ValidatedUnpackErrorType type, string path, string description)
        {
            ErrorType = type;
            Path = path;
            ErrorDescription = description;
        }

        public void ThrowException()
        {
            throw new ValidatedUnpackException(this);
        }

        public override string ToString()
        {
            // Carriage returns are removed and line feeds become " - ", so "a\r\nb" reads "a - b"
            // on one line.
            return string.Format("{0} encountered at {1}: {2}", GetErrorTypeName(ErrorType), Path, ErrorDescription.Replace("\r", string.Empty).Replace("\n", " - "));
        }

        public string GetShortName()
        {
            return string.Format("{0} at {1}", GetErrorTypeName(ErrorType), Path);
        }
    }

    public class ValidatedUnpackException : ApplicationException
    {
        public ValidatedUnpackError Error { get; private set; }

        /// <summary>
        /// The exception message is the error's ToString text, and the error itself stays reachable
        /// through Error.
        /// </summary>
        public ValidatedUnpackException(ValidatedUnpackError error)
            : base(error.ToString())
        {
            Error = error;
        }
    }
}
