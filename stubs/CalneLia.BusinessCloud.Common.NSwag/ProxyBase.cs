// Stand-in for the maker's CalneLia.BusinessCloud.Common library: base of the NSwag-generated service proxies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.Core.Log;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    /// <summary>
    /// The generated proxy holds its HttpClient, base URL and serializer settings; this base adds
    /// the bearer token of the token resolver to every request and reads the JSON answers.
    /// </summary>
    public abstract class ProxyBase
    {
        private readonly ITokenResolver tokenResolver;
        private readonly ILogger logger;

        protected ProxyBase(ITokenResolver tokenResolver, ILogger logger)
        {
            this.tokenResolver = tokenResolver;
            this.logger = logger;
        }

        public bool ReadResponseAsString { get; set; }

        protected virtual Task PrepareRequestAsync(System.Net.Http.HttpClient client, HttpRequestMessage request, StringBuilder urlBuilder, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }

        protected virtual async Task PrepareRequestAsync(System.Net.Http.HttpClient client, HttpRequestMessage request, string url, CancellationToken cancellationToken)
        {
            var token = await tokenResolver.ResolveTokenAsync(cancellationToken).ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            logger?.Debug(request.Method + " " + url);
        }

        protected virtual Task ProcessResponseAsync(System.Net.Http.HttpClient client, HttpResponseMessage response, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                Object = responseObject;
                Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        protected virtual async Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(HttpResponseMessage response, IReadOnlyDictionary<string, IEnumerable<string>> headers, CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default(T), string.Empty);
            }

            var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                var typedBody = JsonConvert.DeserializeObject<T>(responseText);
                return new ObjectResponseResult<T>(typedBody, responseText);
            }
            catch (JsonException exception)
            {
                var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                throw new ApiException(message, (int)response.StatusCode, responseText, headers, exception);
            }
        }

        protected string ConvertToString(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return "";
            }

            if (value is Enum)
            {
                var name = Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = value.GetType().GetTypeInfo().GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = field.GetCustomAttribute(typeof(EnumMemberAttribute)) as EnumMemberAttribute;
                        if (attribute != null)
                        {
                            return attribute.Value ?? name;
                        }
                    }

                    return Convert.ToString(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), cultureInfo)) ?? string.Empty;
                }
            }
            else if (value is bool)
            {
                return Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return Convert.ToBase64String((byte[])value);
            }
            else if (value.GetType().IsArray)
            {
                var valueArray = (Array)value;
                var valueTextArray = new string[valueArray.Length];
                for (var i = 0; i < valueArray.Length; i++)
                {
                    valueTextArray[i] = ConvertToString(valueArray.GetValue(i), cultureInfo);
                }
                return string.Join(",", valueTextArray);
            }

            return Convert.ToString(value, cultureInfo) ?? "";
        }
    }
}
