// Stand-in for form-svc: serves the form results stored in the JSON file args[0].
#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
using System.Text.Json;

var results = JsonSerializer.Deserialize<List<Result>>(File.ReadAllText(args[0]))!;
var app = WebApplication.Create(args[1..]);
IResult Answer(Condition c, Func<Result, object> pick) =>
    results.Find(r => r.FormId == c.FormId && r.ResultId == c.ResultId) is { } r ? Results.Ok(pick(r)) : Results.NotFound();
app.MapPost("rpc/v1/Query/ResultDetail", (Condition c) => Answer(c, r => new { r.TenantId, r.UserId, r.Options }));
app.MapPost("rpc/v1/Query/LeadDetail", (Condition c) => Answer(c, r => new { r.TenantId, r.UserId, r.Details }));
app.Run();

record Condition(long FormId, long ResultId);
record Option(long FieldId, long OptionId);
record Result(long FormId, long ResultId, string TenantId, string UserId, List<Option> Options, Dictionary<string, string> Details);
