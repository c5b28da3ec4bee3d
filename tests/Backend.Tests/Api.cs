/*
 * Hosts one program in memory per fixture instance and points it through configuration at a fresh
 * temporary folder. Tests reach it two ways: HTTP calls that assert the status and parse the JSON
 * answer, and direct SQL on the files named after a database in that folder. Tests seed rows with
 * Sql, which turns foreign keys off, and read results with Rows.
 */
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests;

// One program started through its own Program/Startup, on the SQLite stand-in in a temp folder.
public class Api<TStartup> : WebApplicationFactory<TStartup> where TStartup : class
{
    /// <summary>
    /// A new GUID for each factory instance, so each fixture class gets files of its own and no
    /// data carries over between fixtures; the tests of one fixture all share them.
    /// </summary>
    public string Folder { get; } = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Development");
        // Added after the program's own configuration sources, so these keys override its
        // settings; ServerName and dbClientServer both name the folder.
        builder.ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionData:Provider"] = "Sqlite",
            ["ConnectionData:ServerName"] = Folder,
            ["ConnectionData:dbClientServer"] = Folder,
            ["ConnectionData:ErpPhysicalPath"] = Path.Combine(Folder, "Files"),
        }));
    }

    public async Task<JToken> Send(HttpMethod method, string url, object body = null, HttpStatusCode expected = HttpStatusCode.OK, int userCode = 1,
        IDictionary<string, string> headers = null)
    {
        // A new client per call still carries the default headers that subclasses add in
        // ConfigureClient.
        var client = CreateClient();
        var request = new HttpRequestMessage(method, url);
        // userCode 0 sends the request with no UserCode header at all.
        if (userCode != 0) request.Headers.Add("UserCode", userCode.ToString());
        foreach (var (name, value) in headers ?? new Dictionary<string, string>()) request.Headers.Add(name, value);
        if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await client.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        // The failure message carries the method, url, actual status and response body, so a wrong
        // status shows the server's own error.
        Assert.True(expected == response.StatusCode, $"{method} {url}: {(int)response.StatusCode} {text}");
        // An empty body, such as a 204 NoContent gives, comes back as null.
        return string.IsNullOrEmpty(text) ? null : JToken.Parse(text);
    }

    public Task<JToken> Get(string url, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Get, url, null, expected);
    public Task<JToken> Post(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Post, url, body, expected);
    public Task<JToken> Put(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Put, url, body, expected);
    public Task<JToken> Delete(string url, HttpStatusCode expected = HttpStatusCode.OK) => Send(HttpMethod.Delete, url, null, expected);

    // Runs the statements on one of the program's files, as the ERP or another screen writes its rows; gives back the last one's first value.
    public object Sql(string database, params string[] statements)
    {
        // Foreign Keys=False lets seed rows point at rows that were never written. One string may
        // hold several statements; for example an INSERT followed by SELECT last_insert_rowid()
        // returns the new key.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(Folder, database + ".db")};Foreign Keys=False");
        connection.Open();
        object last = null;
        foreach (var statement in statements)
        {
            using var command = connection.CreateCommand();
            command.CommandText = statement;
            last = command.ExecuteScalar();
        }
        return last;
    }

    // The first column of every row the statements give back, from one of the program's files or through the connection given (the stand-in's).
    public List<string> Rows(string database, params string[] statements) => Rows(new SqliteConnection($"Data Source={Path.Combine(Folder, database + ".db")}"), statements);

    /// <summary>
    /// Disposes the connection it is given, so the caller must not reuse it. A NULL first column
    /// adds a null entry, and statements that return no rows add nothing, so INSERTs can run
    /// through it too.
    /// </summary>
    public static List<string> Rows(SqliteConnection connection, params string[] statements)
    {
        using (connection)
        {
            connection.Open();
            var rows = new List<string>();
            foreach (var statement in statements)
            {
                using var command = connection.CreateCommand();
                command.CommandText = statement;
                using var reader = command.ExecuteReader();
                while (reader.Read())
                    rows.Add(reader.IsDBNull(0) ? null : reader.GetString(0));
            }
            return rows;
        }
    }
}

public class AdditionalHRApi : Api<API.AdditionalHR.Startup> { }

public class PMSApi : Api<API.PMS.Startup> { }
