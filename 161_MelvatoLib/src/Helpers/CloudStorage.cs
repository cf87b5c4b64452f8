/*
 * Uploads a stream over HTTP to URLs supplied by caller delegates, either in one request or in
 * numbered parts. Single uploads get one URL and send the whole stream. Multipart uploads first
 * obtain a key, then request a URL for each part number and send up to one part's worth of bytes
 * to it. Each part's ETag is collected, and the completion delegate gets the part-number-to-ETag
 * map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Melvato.Lib.Helpers
{
    public static class CloudStorage
    {
        /// <summary>
        /// 5 × 1024 × 1024 = 5242880 bytes, the default maximum size of each part.
        /// </summary>
        private const int MultiPartRequestSize = 5242880;

        public delegate Task<string> GetUploadUriAsync<in TId>(TId identifier);
        public delegate Task<string> GetUploadUriAsync<in TId, in TMultiPartKey>(TId identifier, TMultiPartKey multiPartKey, int partNumber);
        /// <summary>
        /// The key returned here is passed back into every per-part URL request and into the
        /// completion call.
        /// </summary>
        public delegate Task<TMultiPartKey> CreateMultiPartUploadIdAsync<in TId, TMultiPartKey>(TId identifier);
        public delegate Task CompleteMultiPartUploadAsync<in TId, in TMultiPartKey>(TId identifier, TMultiPartKey multiPartKey, Dictionary<int, string> parts);

        /// <summary>
        /// A non-2xx status throws an Exception whose message is the response body, with a
        /// WebException carrying the status description as its inner exception.
        /// </summary>
        public static async Task Upload<TResourceIdentifier>(Stream stream,
            TResourceIdentifier resourceIdentifier,
            string httpVerb, string contentType,
            GetUploadUriAsync<TResourceIdentifier> uploadUriAsync,
            Dictionary<string, string> headers = null)
        {
            var presignedUrl = await uploadUriAsync(resourceIdentifier);
            if (presignedUrl == null)
                throw new NullReferenceException($"{nameof(presignedUrl)} returned a null upload Uri");
            using (var uploadResponse = await UploadObject(presignedUrl, stream, httpVerb, contentType, headers))
            {
                // UploadObject returns error responses instead of throwing, so 4xx and 5xx
                // statuses reach this check.
                if ((int)uploadResponse.StatusCode < 200 || (int)uploadResponse.StatusCode >= 300)
                {
                    var webExcEx = new WebException(uploadResponse.StatusDescription);
                    throw new Exception(await new StreamReader(uploadResponse.GetResponseStream()).ReadToEndAsync(), webExcEx);
                }
            }
        }

        public static async Task MultiPartUpload<TResourceIdentifier, TMultiPartKey>(
            Stream stream,
            TResourceIdentifier resourceIdentifier,
            string httpVerb, string contentType,
            CreateMultiPartUploadIdAsync<TResourceIdentifier, TMultiPartKey> multipartUploadIdAsync,
            GetUploadUriAsync<TResourceIdentifier, TMultiPartKey> uploadUriAsync,
            CompleteMultiPartUploadAsync<TResourceIdentifier, TMultiPartKey> completeMultipartUploadAsync,
            Dictionary<string, string> headers = null,
            int bufferSize = 1024, int multiPartRequestSize = MultiPartRequestSize)
        {
            // Part numbers start at 1 and increase by one per request. Each part reads from
            // wherever the previous part stopped in the shared stream.
            var multipartUploadId = await multipartUploadIdAsync(resourceIdentifier);
            var partNumberETags = new Dictionary<int, string>();
            int partNumber = 1;
            var buffer = new byte[bufferSize];
            var isDone = false;
            while (!isDone)
            {
                var presignedUrl = await uploadUriAsync(resourceIdentifier, multipartUploadId, partNumber);

                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(presignedUrl);
                // 10 × 60 × 1000 = 600000 milliseconds, sent as a request header named Timeout.
                httpRequest.Headers.Set("Timeout", (10 * 60 * 1000).ToString());
                try
                {
                    // The value is the smaller of the part size and the bytes remaining. For
                    // example, a 12 MiB stream at position 10 MiB gives 2 MiB. If this throws, for
                    // instance because the stream has no Length, the empty catch leaves the header
                    // unset.
                    httpRequest.Headers.Set("Content-Length", Math.Min(multiPartRequestSize, stream.Length - stream.Position).ToString());
                }
                catch { }

                httpRequest.Method = httpVerb;
                // Counts only this part's bytes and starts again at zero for every part.
                var totalBytesWritten = 0;
                using (var dataStream = await httpRequest.GetRequestStreamAsync())
                {
                    do
                    {
                        // A read of zero bytes is taken as end of stream and ends both
                        // this part and the upload. With the default 1024-byte buffer, a 5 MiB
                        // part takes 5120 reads.
                        var bytesToWrite = stream.Read(buffer, 0, Math.Min(buffer.Length, multiPartRequestSize - totalBytesWritten));
                        isDone = bytesToWrite == 0;
                        await dataStream.WriteAsync(buffer, 0, bytesToWrite);
                        totalBytesWritten += bytesToWrite;
                    } while (totalBytesWritten < multiPartRequestSize && !isDone);
                    await dataStream.FlushAsync();
                }

                try
                {
                    using (HttpWebResponse uploadResponse = (await httpRequest.GetResponseAsync()) as HttpWebResponse)
                    {
                        if (uploadResponse == null) throw new NullReferenceException("Http response during upload was null!");
                        if ((int)uploadResponse.StatusCode < 200 || (int)uploadResponse.StatusCode >= 300)
                        {
                            var webExcEx = new WebException(uploadResponse.StatusDescription);
                            throw new Exception(await new StreamReader(uploadResponse.GetResponseStream()).ReadToEndAsync(), webExcEx);
                        }
                        // Stores the ETag response header under this part's number.
                        partNumberETags.Add(partNumber, uploadResponse.Headers["ETag"]);
                    }
                }
                catch (WebException e)
                {
                    // GetResponseAsync throws WebException for error statuses. The server's
                    // response body becomes the message of the rethrown exception, with the
                    // WebException as its inner exception.
                    throw new Exception(await new StreamReader(((HttpWebResponse)e.Response).GetResponseStream()).ReadToEndAsync(), e);
                }

                ++partNumber;
            }

            // Runs only after the empty read that ended the last part.
            await completeMultipartUploadAsync(resourceIdentifier, multipartUploadId, partNumberETags);
        }

        /// <summary>
        /// Sends the whole stream, from its current position, in a single request. Caller headers
        /// and the content type are applied first. The HttpWebResponse is returned even when the
        /// status is an error.
        /// </summary>
        private static async Task<HttpWebResponse> UploadObject(
            string url, Stream stream, string httpVerb,
            string contentType, Dictionary<string, string> headers = null)
        {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            // A null headers dictionary simply adds no extra headers.
            var headerKeywords = headers?.ToList();
            if (headerKeywords != null)
            {
                foreach (var item in headerKeywords)
                    httpRequest.Headers[item.Key] = item.Value;
            }
            httpRequest.ContentType = contentType;
            try
            {
                // Any exception here, such as a stream with no Length, leaves the header unset.
                httpRequest.Headers["Content-Length"] = stream.Length.ToString();
            }
            catch { }
            // The verb is upper-cased, so "put" becomes "PUT".
            httpRequest.Method = httpVerb.ToUpper();
            using (var dataStream = await httpRequest.GetRequestStreamAsync())
            {
                await stream.CopyToAsync(dataStream);
            }

            try
            {
                return await httpRequest.GetResponseAsync() as HttpWebResponse;
            }
            catch (WebException webEx)
            {
                // AWS returns 400 Bad Request along with useful information in XML format.
                // So cast the response to HttpWebResponse to get that information.
                return (HttpWebResponse)webEx.Response;
            }
        }
    }
}
