// Stand-in for the Belbenix web service and its OAuth sign-in, which can't be had here: a plain
// in-memory ASP.NET Core app. It answers the paths that the client's proxies build, from its seed
// data file and from what clients posted before. This file holds the start, the routing, the
// sign-in, the dashboard and the tenant; the other StandIn.*.cs files hold the other areas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.DomainObjects.Tenant;
using Belbenix.Mobile.WebService.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Belbenix.WebService.StandIn
{
    /// <summary>
    /// The stand-in web service. Every request is handled under one lock, against in-memory state.
    /// </summary>
    public sealed partial class StandIn
    {
        private readonly Seed _seed;
        private readonly SemaphoreSlim _gate = new SemaphoreSlim(1, 1);
        private readonly List<(string Method, string[] Pattern, bool Authenticated, Func<Call, string[], object> Handler)> _routes = new();
        private readonly Dictionary<string, (SeedPerson Person, string RedirectUri)> _codes = new();
        private readonly Dictionary<string, SeedPerson> _accessTokens = new();
        private readonly Dictionary<string, (SeedPerson Person, string AccessToken)> _refreshTokens = new();
        private readonly Dictionary<Guid, WorkflowTask> _tasks = new();

        private StandIn(Seed seed)
        {
            _seed = seed;
            On("GET", "OAuth/Authorize", false, (c, a) => Authorize(c, null));
            On("GET", "OAuth/Authorize/*/", false, (c, a) => Authorize(c, a[0]));
            On("POST", "OAuth/Token", false, (c, a) => Token(c));
            On("GET", "OAuth/TokenInfo", false, (c, a) => TokenInfo(c));
            On("GET", "Dashboard", (c, a) => Dashboard(c));
            On("GET", "Tenant", (c, a) => new TenantInfo { ActiveModuleIdsField = _seed.Tenant.ActiveModuleIds });
            MapAbsences();
            MapClocking();
            MapTimesheets();
            MapPeople();
        }

        /// <summary>
        /// Starts the stand-in at the URL, such as http://127.0.0.1:5080 (port 0 takes a free
        /// port; the app's Urls then name it), with the seed data file beside the assembly.
        /// </summary>
        public static WebApplication Start(string url)
        {
            var seedPath = Path.Combine(AppContext.BaseDirectory, "seed.json");
            var standIn = new StandIn(JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath)));
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Run(standIn.HandleAsync);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Belbenix.WebService.StandIn PORT");
                Environment.Exit(2);
            }
            var app = Start("http://127.0.0.1:" + args[0]);
            Console.WriteLine("Belbenix web service stand-in listening on " + string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }

        #region Routing

        /// <summary>
        /// One request: its path segments, query, headers, body and the signed-in person.
        /// </summary>
        private sealed class Call
        {
            public HttpRequest Request;
            public string Body;
            public SeedPerson Person;

            public string Query(string name)
            {
                StringValues value;
                return Request.Query.TryGetValue(name, out value) ? value.ToString() : null;
            }

            public string Header(string name)
            {
                StringValues value;
                return Request.Headers.TryGetValue(name, out value) ? value.ToString() : null;
            }

            public T Read<T>()
            {
                var value = JsonConvert.DeserializeObject<T>(Body);
                if (value == null)
                    throw new Fault(400, "invalid_request", "The request has no body");
                return value;
            }
        }

        /// <summary>
        /// A failure, answered with the OAuth2 style error body that the client reads.
        /// </summary>
        private sealed class Fault : Exception
        {
            public readonly int Status;
            public readonly string Code;

            public Fault(int status, string code, string description) : base(description)
            {
                Status = status;
                Code = code;
            }
        }

        /// <summary>
        /// An answer that is not a plain JSON 200: a redirect, a picture, or a bare status.
        /// </summary>
        private sealed class Reply
        {
            public int Status = 200;
            public byte[] Content;
            public string ContentType;
            public Dictionary<string, string> Headers = new();
        }

        private void On(string method, string pattern, Func<Call, string[], object> handler)
        {
            On(method, "v11/" + pattern, true, handler);
        }

        private void On(string method, string pattern, bool authenticated, Func<Call, string[], object> handler)
        {
            _routes.Add((method, pattern.Split('/'), authenticated, handler));
        }

        private async Task HandleAsync(HttpContext context)
        {
            var call = new Call { Request = context.Request, Body = await new StreamReader(context.Request.Body).ReadToEndAsync() };
            object result;
            await _gate.WaitAsync();
            try
            {
                result = Dispatch(call);
            }
            catch (Fault fault)
            {
                result = Error(fault.Status, fault.Code, fault.Message);
            }
            catch (Exception x) when (x is JsonException || x is FormatException)
            {
                result = Error(400, "invalid_request", x.Message);
            }
            finally
            {
                _gate.Release();
            }

            var reply = result as Reply ?? new Reply { Content = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result)), ContentType = "application/json" };
            context.Response.StatusCode = reply.Status;
            foreach (var header in reply.Headers)
                context.Response.Headers[header.Key] = header.Value;
            if (reply.Content != null)
            {
                context.Response.ContentType = reply.ContentType;
                await context.Response.Body.WriteAsync(reply.Content);
            }
        }

        private object Dispatch(Call call)
        {
            var segments = call.Request.Path.Value.TrimStart('/').Split('/');
            foreach (var route in _routes)
            {
                if (route.Method != call.Request.Method || route.Pattern.Length != segments.Length)
                    continue;
                var args = new List<string>();
                var matches = true;
                for (var i = 0; i < segments.Length && matches; i++)
                {
                    if (route.Pattern[i] == "*")
                        args.Add(Uri.UnescapeDataString(segments[i]));
                    else
                        matches = string.Equals(route.Pattern[i], segments[i], StringComparison.OrdinalIgnoreCase);
                }
                if (!matches)
                    continue;
                if (route.Authenticated)
                    call.Person = Authenticate(call);
                return route.Handler(call, args.ToArray());
            }
            throw new Fault(404, "not_found", "No such resource: " + call.Request.Path);
        }

        private static Reply Error(int status, string code, string description)
        {
            var body = new JObject { ["error"] = code, ["error_description"] = description };
            return new Reply { Status = status, Content = Encoding.UTF8.GetBytes(body.ToString()), ContentType = "application/json" };
        }

        private static Guid ParseGuid(string text)
        {
            Guid guid;
            if (!Guid.TryParse(text, out guid))
                throw new Fault(400, "invalid_request", string.Format("'{0}' is not a GUID", text));
            return guid;
        }

        private static Guid? ParseOptionalGuid(string text)
        {
            return string.IsNullOrEmpty(text) ? (Guid?)null : ParseGuid(text);
        }

        private static List<Message> Messages(string text)
        {
            return new List<Message> { new Message { Text = text } };
        }

        /// <summary>
        /// A copy of the value as another type through JSON, such as an AccruablePlan made from a
        /// seed plan.
        /// </summary>
        private static T Copy<T>(object value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        private SeedPerson PersonOf(Guid personGuid)
        {
            var person = _seed.People.FirstOrDefault(p => p.Guid == personGuid);
            if (person == null)
                throw new Fault(404, "not_found", string.Format("No person {0}", personGuid));
            return person;
        }

        /// <summary>
        /// The caller sees their own data and that of the people they manage.
        /// </summary>
        private void CheckVisible(Call call, Guid personGuid, string what)
        {
            if (personGuid != call.Person.Guid && PersonOf(personGuid).ManagerGuid != call.Person.Guid)
                throw new Fault(403, "forbidden", string.Format("{0} is not yours to see", what));
        }

        #endregion

        #region Sign-in

        /// <summary>
        /// The stand-in's login page: the user's name and password come as HTTP Basic credentials,
        /// and the answer redirects to the client with a code and the same state.
        /// </summary>
        private object Authorize(Call call, string tenantSlug)
        {
            if (call.Query("client_id") != _seed.Client.ClientId)
                throw new Fault(401, "invalid_client", "Unknown client");
            if (call.Query("response_type") != "code")
                throw new Fault(400, "unsupported_response_type", "Only the code response type is supported");
            var redirectUri = call.Query("redirect_uri");
            if (string.IsNullOrEmpty(redirectUri))
                throw new Fault(400, "invalid_request", "redirect_uri is missing");
            if (tenantSlug != null && tenantSlug != _seed.Tenant.Slug)
                throw new Fault(400, "invalid_request", string.Format("Unknown tenant '{0}'", tenantSlug));

            var credentials = call.Header("Authorization");
            if (credentials == null || !credentials.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var login = Error(401, "access_denied", "Sign in with your user name and password");
                login.Headers["WWW-Authenticate"] = "Basic realm=\"Belbenix\"";
                return login;
            }
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(credentials.Substring(6).Trim())).Split(':', 2);
            var person = _seed.People.FirstOrDefault(p => pair.Length == 2 && p.UserName == pair[0] && p.Password == pair[1]);
            // A wrong user name or password is answered here as a 401 error body. Once the client
            // and redirect URI are valid, an OAuth2 server instead reports a failed authorization
            // by redirecting to redirect_uri with error and state in the query.
            if (person == null)
                throw new Fault(401, "access_denied", "Wrong user name or password");

            var code = NewSecret();
            _codes[code] = (person, redirectUri);
            var location = redirectUri + (redirectUri.Contains('?') ? "&" : "?") + "code=" + Uri.EscapeDataString(code);
            var state = call.Query("state");
            if (state != null)
                location += "&state=" + Uri.EscapeDataString(state);
            var reply = new Reply { Status = 302 };
            reply.Headers["Location"] = location;
            return reply;
        }

        private object Token(Call call)
        {
            var form = QueryHelpers.ParseQuery(call.Body);
            string Field(string name) => form.TryGetValue(name, out var value) ? value.ToString() : null;

            // Client credentials are read from the form body only. OAuth2 servers must also accept
            // them as HTTP Basic credentials, but a client that sends them that way gets
            // invalid_client here.
            if (Field("client_id") != _seed.Client.ClientId || Field("client_secret") != _seed.Client.ClientSecret)
                throw new Fault(401, "invalid_client", "Unknown client or wrong client secret");

            SeedPerson person;
            switch (Field("grant_type"))
            {
                case "authorization_code":
                    var code = Field("code") ?? "";
                    if (!_codes.TryGetValue(code, out var grant) || grant.RedirectUri != Field("redirect_uri"))
                        throw new Fault(400, "invalid_grant", "The code is unknown, used or for another redirect URI");
                    _codes.Remove(code);
                    person = grant.Person;
                    break;
                case "refresh_token":
                    var refreshToken = Field("refresh_token") ?? "";
                    if (!_refreshTokens.TryGetValue(refreshToken, out var refresh))
                        throw new Fault(400, "invalid_grant", "The refresh token is unknown or replaced");
                    _refreshTokens.Remove(refreshToken);
                    _accessTokens.Remove(refresh.AccessToken);
                    person = refresh.Person;
                    break;
                default:
                    throw new Fault(400, "unsupported_grant_type", string.Format("Grant type '{0}' is not supported", Field("grant_type")));
            }

            var accessToken = NewSecret();
            var newRefreshToken = NewSecret();
            _accessTokens[accessToken] = person;
            _refreshTokens[newRefreshToken] = (person, accessToken);
            // expires_in promises a lifetime of 3600 seconds, as OAuth2 defines that field, but
            // nothing here ever expires an access token. Only a refresh grant, which drops the old
            // token, or a restart of the process ends it.
            return new JObject
            {
                ["access_token"] = accessToken,
                ["token_type"] = "bearer",
                ["expires_in"] = 3600,
                ["refresh_token"] = newRefreshToken,
            };
        }

        private object TokenInfo(Call call)
        {
            SeedPerson person;
            if (!_accessTokens.TryGetValue(call.Query("access_token") ?? "", out person))
                throw new Fault(401, "invalid_token", "The access token is unknown or replaced");
            return new AccessTokenInfo { PersonGuid = person.Guid, TenantGuid = _seed.Tenant.TenantGuid, UserGuid = person.UserGuid, Username = person.UserName };
        }

        private SeedPerson Authenticate(Call call)
        {
            var header = call.Header("Authorization") ?? "";
            SeedPerson person;
            if (!header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) || !_accessTokens.TryGetValue(header.Substring(7).Trim(), out person))
                throw new Fault(401, "invalid_token", "A valid bearer token is required");
            return person;
        }

        private static string NewSecret()
        {
            return Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
        }

        #endregion

        #region Dashboard and workflow tasks

        /// <summary>
        /// An open workflow task: who it is assigned to, the actions it offers, and what it is
        /// about ('A' an absence request, 'D' an absence deletion, 'T' a timesheet).
        /// </summary>
        private sealed class WorkflowTask
        {
            public char Type;
            public Guid SubjectGuid;
            public Guid Assignee;
            public HashSet<string> Actions;
            public UserTaskInfo Info;
        }

        private WorkflowTask OpenTask(Guid instanceGuid, char type, Guid subjectGuid, SeedPerson assignee, SeedPerson focus, string name, ViewType viewType, params string[] actions)
        {
            var task = new WorkflowTask
            {
                Type = type,
                SubjectGuid = subjectGuid,
                Assignee = assignee.Guid,
                Actions = new HashSet<string>(actions),
                Info = new UserTaskInfo
                {
                    Category = type == 'T' ? "Timesheets" : "Absences",
                    Created = DateTime.UtcNow,
                    Name = name,
                    Description = string.Format("{0} for {1}", name, focus.Person.FormattedName),
                    FocusEntityGuid = focus.Guid,
                    FocusEntityName = focus.Person.FormattedName,
                    FocusEntityType = FocusEntityType.Person,
                    InstanceGuid = instanceGuid,
                    TaskGuid = Guid.NewGuid(),
                    ViewType = viewType,
                    ViewParameters = new Dictionary<string, string>(),
                },
            };
            if (type != 'T')
                task.Info.ViewParameters[ViewParameterKeys.AbsenceGuid] = subjectGuid.ToString();
            _tasks[task.Info.TaskGuid] = task;
            return task;
        }

        /// <summary>
        /// The open task of the instance that is assigned to the caller, or null.
        /// </summary>
        private WorkflowTask TaskOf(Call call, Guid? instanceGuid, Guid? taskGuid)
        {
            WorkflowTask task;
            if (taskGuid.HasValue && _tasks.TryGetValue(taskGuid.Value, out task) && task.Info.InstanceGuid == instanceGuid && task.Assignee == call.Person.Guid)
                return task;
            return null;
        }

        /// <summary>
        /// The caller's open task for the absence or timesheet that the x-cez-wf header names, or null.
        /// </summary>
        private WorkflowTask HeaderTask(Call call, Guid subjectGuid)
        {
            var guids = (call.Header("x-cez-wf") ?? "").Split('/');
            if (guids.Length != 2)
                return null;
            var task = TaskOf(call, ParseGuid(guids[0]), ParseGuid(guids[1]));
            return task != null && task.SubjectGuid == subjectGuid ? task : null;
        }

        private object Dashboard(Call call)
        {
            var tasks = _tasks.Values.Where(t => t.Assignee == call.Person.Guid).Select(t => t.Info).ToList();
            var today = DateTime.Today;
            return new DashboardData
            {
                Person = call.Person.Person,
                Tasks = tasks,
                TotalTasksCount = tasks.Count,
                PeopleAway = _absences.Values
                    .Where(a => a.Status == AbsenceStatus.Approved && a.StartDate.Date <= today && a.EndDate.Date >= today)
                    .Select(a => a.PersonGuid).Distinct().ToList(),
                VisibleButtons = _seed.Tenant.VisibleButtons,
            };
        }

        #endregion
    }
}
