/*
 * Fetches a form result's details from a remote query service through an injected HttpClient. Each
 * method POSTs the same condition (form id and result id) as JSON to its own RPC path, throws on a
 * failed status, and deserializes the body into the matching DTO.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Tellalio.App.Form.ResultQuery
{
    /// <summary>
    /// RPC Client implmentation class
    /// </summary>
    public class ResultQueryRpcClient
    {
        private readonly HttpClient client;
        /// <summary>
        ///  constructor for get instance
        /// </summary>
        /// <param name="client">HttpClient</param>
        public ResultQueryRpcClient(HttpClient client)
        {
            this.client = client;
            // A base address set by the caller is kept; otherwise a default is set, because the
            // relative paths below need one.
            if (this.client.BaseAddress == null)
            {
                this.client.BaseAddress = new Uri("http://form-svc");
            }
        }


        /// <summary>
        /// Submit Option Detail.
        /// </summary>
        /// <param name="condition">query condition</param>
        public  async Task<ResultDetail> GetSubmitDetail(ResultQueryCondition condition)
        {
            var response = await this.client.PostAsJsonAsync("rpc/v1/Query/ResultDetail", condition);
            // A non-2xx reply throws HttpRequestException, so an error body is never deserialized.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<ResultDetail>(await response.Content.ReadAsStringAsync());

        }
        /// <summary>
        /// Submit Lead Detail.
        /// </summary>
        /// <param name="condition">query condition</param>
        public async Task<LeadDetail> GetSubmitLeadDetail(ResultQueryCondition condition)
        {
            // Same flow as GetSubmitDetail, but the reply is read as a LeadDetail with a key/value
            // Details map.
            var response = await this.client.PostAsJsonAsync("rpc/v1/Query/LeadDetail", condition);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<LeadDetail>(await response.Content.ReadAsStringAsync());

        }
    }
}
