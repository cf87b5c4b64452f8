/*
 * Builds Elasticsearch sink options and registers a Serilog Elasticsearch sink that signs its
 * requests with AWS credentials. CreateDefaultSinkOptions sets the index format, turns off
 * template registration, accepts all levels from Verbose up and puts the disk buffer in a new temp
 * directory. ElasticsearchAws then swaps the sink's connection settings for a single-node pool
 * over an AWS-signed HTTP connection.
 */
using System;
using System.IO;

using Amazon;
using Amazon.Runtime;

using Elasticsearch.Net;
using Elasticsearch.Net.Aws;

using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Sinks.Elasticsearch;

namespace Melvato.Lib.Logging
{
    public static class Elasticsearch
    {
        public static ElasticsearchSinkOptions CreateDefaultSinkOptions(string indexFormat, params Uri[] endpoints)
        {
            var sinkOptions = new ElasticsearchSinkOptions(endpoints)
            {
                IndexFormat = indexFormat,
                AutoRegisterTemplate = false,
                MinimumLogEventLevel = LogEventLevel.Verbose,
                TypeName = "_doc"
            };

            // Each call makes a new directory named by a random GUID, so sinks built from separate
            // calls do not share buffer files.
            var bufferDirectory = CreateTempBufferDirectory();

            sinkOptions.BufferBaseFilename = bufferDirectory.FullName;
            // Each buffer file is capped at 5 MiB (5 × 1024 × 1024 = 5242880 bytes), with at most
            // 30 buffer files.
            sinkOptions.BufferFileSizeLimitBytes = 5242880;
            sinkOptions.BufferFileCountLimit = 30;

            return sinkOptions;
        }
        
        public static LoggerConfiguration ElasticsearchAws(
            this LoggerSinkConfiguration configuration,
            ElasticsearchSinkOptions sinkOptions,
            Uri endpoint,
            string region,
            string accessKeyId,
            string secretAccessKey)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            if (sinkOptions == null) throw new ArgumentNullException(nameof(sinkOptions));
            if (endpoint == null) throw new ArgumentNullException(nameof(endpoint));
            if (region == null) throw new ArgumentNullException(nameof(region));
            if (accessKeyId == null) throw new ArgumentNullException(nameof(accessKeyId));
            if (secretAccessKey == null) throw new ArgumentNullException(nameof(secretAccessKey));

            // The settings passed to this callback are discarded. The connection always targets
            // the endpoint given here, not the endpoints passed when the options were built.
            sinkOptions.ModifyConnectionSettings = _ =>
            {
                return GetConnnectionSettings(endpoint, region, accessKeyId, secretAccessKey);
            };

            return configuration.Elasticsearch(sinkOptions);
        }

        private static ConnectionConfiguration GetConnnectionSettings(Uri endpoint, string region, string accessKey, string secretKey)
        {
            var awsCredentials = new BasicAWSCredentials(accessKey, secretKey);
            // The region must be a system name such as "us-east-1".
            var regionEndpoint = RegionEndpoint.GetBySystemName(region);

            var awsConnection = new AwsHttpConnection(awsCredentials, regionEndpoint);

            var pool = new SingleNodeConnectionPool(endpoint);

            return new ConnectionConfiguration(pool, awsConnection);
        }
        
        private static DirectoryInfo CreateTempBufferDirectory()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
        }
    }
}
