// Example: asks form-svc at args[0] for result args[2] of form args[1].
#:project ../src/form/query/client/Tellalio.App.Form.ResultQuery.csproj
using Newtonsoft.Json;
using Tellalio.App.Form.ResultQuery;

// args[0] must be an absolute URI, because the Uri constructor throws on a relative one.
var client = new ResultQueryRpcClient(new HttpClient { BaseAddress = new Uri(args[0]) });
// long.Parse throws FormatException unless both IDs are plain integers.
var condition = new ResultQueryCondition { FormId = long.Parse(args[1]), ResultId = long.Parse(args[2]) };
Console.WriteLine(JsonConvert.SerializeObject(await client.GetSubmitDetail(condition)));
Console.WriteLine(JsonConvert.SerializeObject(await client.GetSubmitLeadDetail(condition)));
