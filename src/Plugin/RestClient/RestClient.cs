/*
 * Generic JSON client for one backend resource per type argument. The field initializer builds the
 * collection URL from the type's name, then the constructor may override it, and each call opens
 * its own HttpClient. List reads deserialize the whole body as a JSON array of T. Writes serialize
 * T with Newtonsoft and report only whether the status code was 2xx, so error bodies are dropped.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace Plugin.RestClient
{
    public class RestClient<T>
    {
        /// <summary>
        /// For T named Categorie the base becomes ".../api/Categories1/"; ids are appended after its
        /// slash.
        /// </summary>
        private string WebServiceUrl = TabbedBottomTheme.App.BackendUrl + "/api/" + typeof(T).Name+"s1/";

        public RestClient()
        {
            // SlidePhoto does not follow the type-name-plus-"s1" pattern, so its URL is set by
            // hand.
            if (typeof(T).Name.Equals("SlidePhoto"))
            {
                WebServiceUrl = TabbedBottomTheme.App.BackendUrl + "/api/SlidePhotoes1/";
            }
        }

        public async Task<List<T>> GetAsync()
        {
            var httpClient = new HttpClient();
            // GetStringAsync throws HttpRequestException on a non-success status, unlike the write
            // methods, which return false.
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
        public async Task<bool> PostAsync(T t)
        {
            var httpClient = new HttpClient();
            HttpContent content = new StringContent(JsonConvert.SerializeObject(t));
            // Replaces StringContent's default text/plain type so the server parses the body as
            // JSON.
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            var response = await httpClient.PostAsync(WebServiceUrl, content);
            return response.IsSuccessStatusCode;
        }
        public async Task<bool> PutAsync(int id, T t)
        {
            var httpClient = new HttpClient();
            HttpContent content = new StringContent(JsonConvert.SerializeObject(t));
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            // Example: id 5 with T Categorie targets .../api/Categories1/5.
            var response = await httpClient.PutAsync(WebServiceUrl + id, content);
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteAsync(int id)
        {
            var httpClient = new HttpClient();
            var response = await httpClient.DeleteAsync(WebServiceUrl + id);
            return response.IsSuccessStatusCode;
        }
    }
}
