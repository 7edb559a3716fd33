/*
 * Tests ResultQueryRpcClient through a fake handler that records each request's URI and body and
 * replies with a fixed status and text. They check the route each query calls, the JSON sent for a
 * condition, how replies are parsed, and the exception on an error status.
 */
using System.Net;
using Newtonsoft.Json;
using Xunit;

namespace Tellalio.App.Form.ResultQuery
{
    public class ResultQueryRpcClientTests
    {
        /// <summary>
        /// Stands in for the network: SendAsync keeps the last request's URI and body, then returns
        /// the given status with the given text.
        /// </summary>
        private class Handler(HttpStatusCode status, string answer) : HttpMessageHandler
        {
            public string Uri, Body;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Uri = request.RequestUri.ToString();
                Body = await request.Content.ReadAsStringAsync();
                return new HttpResponseMessage(status) { Content = new StringContent(answer) };
            }
        }

        private static readonly ResultQueryCondition Condition = new() { FormId = 7, ResultId = 42 };

        [Fact]
        public async Task GetSubmitDetail()
        {
            var answer = """{"TenantId":"t","UserId":"u","Options":[{"FieldId":1,"OptionId":2}]}""";
            var handler = new Handler(HttpStatusCode.OK, answer);
            var detail = await new ResultQueryRpcClient(new HttpClient(handler)).GetSubmitDetail(Condition);
            Assert.Equal("http://form-svc/rpc/v1/Query/ResultDetail", handler.Uri);
            Assert.Equal("""{"FormId":7,"ResultId":42}""", handler.Body);
            // Serializing the parsed result must give back the exact reply text, so property names
            // and their order have to match it.
            Assert.Equal(answer, JsonConvert.SerializeObject(detail));
        }

        [Fact]
        public async Task GetSubmitLeadDetail()
        {
            var answer = """{"TenantId":"t","UserId":"u","Details":{"Name":"Ann","Phone":"123"}}""";
            var handler = new Handler(HttpStatusCode.OK, answer);
            var client = new HttpClient(handler) { BaseAddress = new Uri("http://other:8080/") };
            var lead = await new ResultQueryRpcClient(client).GetSubmitLeadDetail(Condition);
            // A BaseAddress already set on the HttpClient is expected to be kept instead of the
            // default host.
            Assert.Equal("http://other:8080/rpc/v1/Query/LeadDetail", handler.Uri);
            Assert.Equal(answer, JsonConvert.SerializeObject(lead));
        }

        [Fact]
        public async Task ErrorStatusThrows()
        {
            // A 404 reply is expected to raise HttpRequestException instead of returning a value.
            var client = new ResultQueryRpcClient(new HttpClient(new Handler(HttpStatusCode.NotFound, "")));
            await Assert.ThrowsAsync<HttpRequestException>(() => client.GetSubmitDetail(Condition));
        }
    }
}
