using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using JasperFx.CodeGeneration;
using Marten;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using Microsoft.FluentUI.AspNetCore.Components;
using Npgsql;
using NLog.Web;
using SyviDor.Remote.Server.Api;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.Exports;
using SyviDor.Remote.Server.Api.Imports;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Hubs;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;
using Wolverine;
using Wolverine.Http;
using Wolverine.Marten;

namespace SyviDor.Remote.Server;

public class Program
{
    public static void Main(string[] args)
    {
        try
        {
            CreateApp(args).Run();
        }
        catch (Exception ex) when (ex is not HostAbortedException)
        {
            EmergencyLogger.Log(ex, "The server stopped on a fatal error.");
            throw;
        }
    }

    public static WebApplication CreateApp(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        // Serves wwwroot and the packages' _content from the build output too, not only from a published folder.
        builder.WebHost.UseStaticWebAssets();
        var configuration = builder.Configuration;
        var services = builder.Services;

        builder.Host.UseWindowsService();
        builder.Logging.ClearProviders();
        builder.Host.UseNLog();

        services.Configure<ApplicationOptions>(configuration.GetSection(ApplicationOptions.Section));
        services.Configure<AuthOptions>(configuration.GetSection(AuthOptions.Section));
        services.Configure<DatabaseOptions>(configuration.GetSection(DatabaseOptions.Section));
        services.Configure<WebserverOptions>(configuration.GetSection(WebserverOptions.Section));
        services.Configure<SetupAdminUserOptions>(configuration.GetSection(SetupAdminUserOptions.Section));
        services.Configure<Microsoft365Options>(configuration.GetSection(Microsoft365Options.Section));

        var webserverOptions = configuration.GetSection(WebserverOptions.Section).Get<WebserverOptions>() ?? new() { Server = HostServer.Kestrel };
        ConfigureWebserver(builder, webserverOptions);

        // The connection string is read once: a changed database needs a restart, as the setup pages say.
        var connectionString = (configuration.GetSection(DatabaseOptions.Section).Get<DatabaseOptions>() ?? new()).GetConnectionStringOrFallback() + ";Persist Security Info=true";
        services.AddSingleton(_ => NpgsqlDataSource.Create(connectionString));
        services.AddMarten(options =>
            {
                options.Connection(connectionString);
                options.UseSystemTextJsonForSerialization(configure: MartenJsonSerialization.ConfigureJsonSerializer);
                options.Policies.ForAllDocuments(mapping =>
                {
                    if (mapping.IdType == typeof(string))
                        mapping.IdStrategy = new UlidIdGeneration();
                });
                MartenDatabaseSetup.ConfigureDocuments(options);
                MartenDatabaseSetup.ConfigureExtraSchemaObjects(options);
            })
            .UseDirtyTrackedSessions()
            .IntegrateWithWolverine();

        builder.Host.UseWolverine(options =>
        {
            options.Durability.Mode = DurabilityMode.MediatorOnly;
            // Without a configured database (setup pages only) nothing may reach it at start.
            if (DatabaseOptions.ConnectionStringIsFallback(connectionString))
                options.ResourceMigrationFailureMode = JasperFx.ResourceMigrationFailureMode.ContinueOnFailures;
            options.CodeGeneration.TypeLoadMode = TypeLoadMode.Auto;
            options.Policies.AutoApplyTransactions();
        });
        services.AddWolverineHttp();

        ICurrentUserService currentUserService = new CurrentUserService();
        services.AddSingleton(currentUserService);
        services.ConfigureHttpJsonOptions(options =>
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            JsonSerializationCustomization.Modify(options.SerializerOptions, resolver, currentUserService);
            options.SerializerOptions.TypeInfoResolver = resolver;
        });

        services.AddAuthentication(AuthHelper.Scheme)
            .AddPolicyScheme(AuthHelper.Scheme, AuthHelper.Scheme, options => options.ForwardDefaultSelector = AuthHelper.ChooseDefaultScheme)
            .AddBearerToken()
            .AddCookie(options =>
            {
                options.LoginPath = webserverOptions.GetAuthPathPrefix() + "/auth";
                options.LogoutPath = webserverOptions.GetAuthPathPrefix() + "/api/auth/cookielogout";
                options.Events.OnRedirectToLogin = AuthHelper.OnCookieRedirectToLogin;
            });
        services.AddAuthorization(AuthHelper.ConfigurePolicies);
        services.AddSingleton<IAuthorizationHandler, EmployeeRightRequirementHandler>();
        services.AddCascadingAuthenticationState();

        services.AddSignalR(options => options.AddFilter<CurrentUserHubFilter>());
        services.AddRazorComponents().AddInteractiveServerComponents();
        services.AddFluentUIComponents();
        services.AddLocalization();
        services.AddMemoryCache();
        services.AddHttpClient();
        services.AddEndpointsApiExplorer();
        services.AddSwaggerGen(options =>
        {
            // Default ids name generics by their arguments (AdditionalAppCreationResponse); subtypes and "$type" come from the JSON polymorphism.
            JsonSerializerOptions poly = new();
            MartenJsonSerialization.ConfigureJsonSerializer(poly);
            JsonDerivedType? Derived(Type t) => t.BaseType is { } b && b != typeof(object) ? poly.GetTypeInfo(b).PolymorphismOptions?.DerivedTypes.FirstOrDefault(d => d.DerivedType == t) : null;
            options.UseAllOfForInheritance();
            options.UseOneOfForPolymorphism();
            options.SelectSubTypesUsing(t => t.Assembly != typeof(Program).Assembly ? [] : t.Assembly.GetTypes().Where(s => s.IsSubclassOf(t)));
            options.SelectDiscriminatorNameUsing(t => t.IsAbstract && poly.GetTypeInfo(t).PolymorphismOptions != null ? "$type" : null);
            options.SelectDiscriminatorValueUsing(t => Derived(t)?.TypeDiscriminator as string);
            options.OperationFilter<EnsureProblemDetailsForErrors>();
            options.OperationFilter<FixAuthInOperations>();
            options.OperationFilter<FixTagsFilter>();
            options.SchemaFilter<ApiJsonContractFilter>();
            options.DocumentFilter<ActiveConnectionsStateSchema>();
        });
        // Document the API's own JSON options (enums as strings), not MVC's.
        services.AddTransient<Swashbuckle.AspNetCore.SwaggerGen.ISerializerDataContractResolver>(sp => new Swashbuckle.AspNetCore.SwaggerGen.JsonSerializerDataContractResolver(
            sp.GetRequiredService<Microsoft.Extensions.Options.IOptions<Microsoft.AspNetCore.Http.Json.JsonOptions>>().Value.SerializerOptions));

        services.AddSingleton(TimeProvider.System);
        services.AddSingleton<IPersistedCryptoService, PersistedCryptoService>();
        services.AddSingleton<IEncryptionKeysService, EncryptionKeysService>();
        services.AddSingleton<IEmployeeRightsCache, EmployeeRightsCache>();
        services.AddSingleton<ILicenseService, LicenseService>();
        services.AddSingleton<IPasswordHasher, BCryptPasswordHasher>();
        services.AddSingleton<IExternalLoginService, ExternalLoginService>();
        services.AddSingleton<IActiveConnectionsService, ActiveConnectionsService>();
        services.AddSingleton<IKeeperService, KeeperService>();
        services.AddSingleton<IPleasantPasswordService, PleasantPasswordService>();
        services.AddSingleton<ISupremoService, SupremoService>();
        services.AddSingleton<ITanssService, TanssService>();
        services.AddSingleton<IRiverbirdService, RiverbirdService>();
        services.AddSingleton<IRegistryService, RegistryService>();
        services.AddSingleton<ISetupService, SetupService>();
        services.AddSingleton<IOpenSourceSoftwareService, OpenSourceSoftwareService>();
        services.AddScoped<IAccessControlService, AccessControlService>();
        services.AddScoped<IFileService, FileService>();
        services.AddScoped<IObjectRefService, ObjectRefService>();
        services.AddScoped<IActionLogService, ActionLogService>();
        services.AddSingleton<ICredentialLoader, KeeperCredentialLoader>();
        services.AddSingleton<ICredentialLoader, PleasantPasswordCredentialLoader>();
        services.AddSingleton<IImporter, Microsoft365Importer>();
        services.AddSingleton<IImporter, RiverbirdImporter>();
        services.AddSingleton<IImporter, PleasantPasswordServerImporter>();
        services.AddSingleton<IExporter, TanssExporter>();
        services.AddHostedService<MigrationsService>();
        services.AddHostedService<ImportService>();

        var app = builder.Build();

        app.UseRequestLocalization(options => options
            .SetDefaultCulture("en")
            .AddSupportedCultures(Web.Pages.Localization.ChangeLanguageEndpoint.SupportedLanguages)
            .AddSupportedUICultures(Web.Pages.Localization.ChangeLanguageEndpoint.SupportedLanguages));
        app.Use(WriteProblemDetails);
        app.MapStaticAssets();
        app.UseAuthentication();
        app.UseAuthorization();
        app.UseMiddleware<CurrentUserMiddleware>();
        app.UseAntiforgery();
        app.UseSwagger();
        app.UseSwaggerUI();

        app.MapWolverineEndpoints(options => options.AddPolicy<UserAgentVersionMiddleware.HttpPolicy>());
        app.MapHub<ActiveConnectionsHub>("/api/hubs/activeconnections");
        app.MapRazorComponents<Web.HostPage>().AddInteractiveServerRenderMode();
        return app;
    }

    private static void ConfigureWebserver(WebApplicationBuilder builder, WebserverOptions options)
    {
        if (options.Server == HostServer.HttpSys && OperatingSystem.IsWindows())
        {
            var scheme = options.HttpSys.UseHttps ? "https" : "http";
            builder.WebHost.UseHttpSys(o => o.UrlPrefixes.Add($"{scheme}://+:{options.HttpSys.Port}/{options.HttpSys.Path.Trim('/')}"));
        }
        else if (options.Kestrel.Port > 0)
        {
            builder.WebHost.ConfigureKestrel(k => k.ListenAnyIP(options.Kestrel.Port, listen =>
            {
                if (options.Kestrel.UseHttps)
                    listen.UseHttps(options.Kestrel.CertificatePath, options.Kestrel.DecryptedCertificatePassword);
            }));
        }
    }

    // Exceptions that describe themselves as ProblemDetails are answered with that body and status.
    private static async Task WriteProblemDetails(HttpContext context, Func<Task> next)
    {
        try
        {
            await next();
        }
        catch (Exception ex) when (ex is IProblemDetailsException problem && !context.Response.HasStarted)
        {
            var details = problem.GetProblemDetails();
            context.Response.StatusCode = details.Status ?? StatusCodes.Status400BadRequest;
            await context.Response.WriteAsJsonAsync(details, (JsonSerializerOptions?)null, "application/problem+json");
        }
    }
}
