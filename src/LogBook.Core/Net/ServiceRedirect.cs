namespace LogBook.Core.Net;

/// <summary>
/// Where the environment variable LOGSTATION_SERVICES_BASE is set (e.g. to the stand-ins of stubs/,
/// http://127.0.0.1:5080), each https://HOST/PATH request goes to &lt;its value&gt;/HOST/PATH; where it
/// is unset, requests go out unchanged.
/// </summary>
public sealed class ServiceRedirect(HttpMessageHandler inner) : DelegatingHandler(inner)
{
    public const string Variable = "LOGSTATION_SERVICES_BASE";

    /// <summary>The handler to build an HttpClient on: <paramref name="inner"/> (or a plain one) behind the redirect.</summary>
    public static HttpMessageHandler Handler(HttpMessageHandler? inner = null) => new ServiceRedirect(inner ?? new HttpClientHandler());

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        if (Environment.GetEnvironmentVariable(Variable) is { Length: > 0 } b && request.RequestUri is { Scheme: "https" } u)
            request.RequestUri = new Uri(b.TrimEnd('/') + "/" + u.Authority + u.PathAndQuery);
        return base.SendAsync(request, ct);
    }
}
