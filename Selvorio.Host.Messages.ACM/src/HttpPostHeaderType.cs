/*
 * Byte codes 0 to 45, contiguous, each naming one HTTP header field for a POST. The enum carries
 * only the byte code; the header text for each code is not part of this type.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum HttpPostHeaderType : byte
    {
        
        /// <summary>
        /// Starts at 0 with no None member, so a zero-initialized field reads as Allow.
        /// </summary>
        Allow = 0,
        
        ContentEncoding = 1,
        
        ContentLanguage = 2,
        
        ContentLength = 3,
        
        ContentLocation = 4,
        
        ContentMd5 = 5,
        
        ContentRange = 6,
        
        ContentType = 7,
        
        Expires = 8,
        
        LastModified = 9,
        
        CacheControl = 10,
        
        Connection = 11,
        
        Date = 12,
        
        Pragma = 13,
        
        TransferEncoding = 14,
        
        Update = 15,
        
        Trailer = 16,
        
        Via = 17,
        
        Accept = 18,
        
        AcceptCharset = 19,
        
        AcceptEncoding = 20,
        
        AcceptLanguage = 21,
        
        Authorization = 22,
        
        Expect = 23,
        
        From = 24,
        
        Host = 25,
        
        IfModifiedSince = 26,
        
        IfMatch = 27,
        
        IfNoneMatch = 28,
        
        IfRange = 29,
        
        IfUnmodifiedSince = 30,
        
        MaxForwards = 31,
        
        ProxyAuthorization = 32,
        
        Range = 33,
        
        Referrer = 34,
        
        TE = 35,
        
        UserAgent = 36,
        
        AcceptRanges = 37,
        
        Age = 38,
        
        Etag = 39,
        
        Location = 40,
        
        RetryAfter = 41,
        
        Server = 42,
        
        Vary = 43,
        
        Warning = 44,
        
        /// <summary>
        /// This is the highest value. A larger byte can still be cast to this enum, because C# enum
        /// casts do not check range, but it matches no member.
        /// </summary>
        WwwAuthenticate = 45,
    }
}
