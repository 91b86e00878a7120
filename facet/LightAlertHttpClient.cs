/*
 * Fetches a URL's body as a string through one HttpClient shared by every instance. Any failure,
 * including a non-success status, is written to the console and yields null instead of an
 * exception.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Windows.Forms;

namespace facet
{
    class LightAlertHttpClient
    {

        /// <summary>
        /// One static client serves all calls.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        public static HttpClient LightHttpClient
        {
            get { return _httpClient; }
        }

        public async Task<string> htmlGet(string url)
        {

            try
            {
                HttpResponseMessage response = await LightHttpClient.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return null;
        }

    }
}
