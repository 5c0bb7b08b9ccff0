/*
 * Hosts Program in memory against a PostgreSQL test database that is rebuilt each time the fixture
 * is created. The constructor drops and recreates the database over a server-level connection,
 * then runs schema.sql and the seed rows as one command. ConfigureWebHost overrides the "Default"
 * connection string, so the host's context factory reads the test database. Query posts a GraphQL
 * request and returns the whole JSON body, with its data and errors.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;

namespace Sysato.GraphQLServer.Module.Wechat.Tests;

/// <summary>
/// The server as Program.cs starts it, on a database made afresh from schema.sql with a few rows of each kind.
/// </summary>
public class WechatServerFixture : WebApplicationFactory<Program>
{
    private const string Postgres = "Host=localhost;Username=postgres;Password=postgres";
    private const string Database = Postgres + ";Database=sysato_test";

    /// <summary>
    /// The page widget "odd" points at widget name "missing", which has no row, to exercise a null
    /// relation.
    /// </summary>
    private const string Rows = """
        insert into wx_app (label) values ('Shop'), ('Blog');
        insert into wx_page (label, code, wx_app_id) values ('Start', 'home', 1), ('Cart', 'cart', 1), ('Posts at home', 'posts', 2);
        insert into wx_widget (label, name, form_name) values ('Banner', 'banner', 'BannerForm'), ('List', 'list', 'ListForm');
        insert into wx_page_widget (name, wx_page_id, widget_name) values ('top', 1, 'banner'), ('side', 1, 'banner'), ('odd', 2, 'missing');
        """;

    public WechatServerFixture()
    {
        // "with (force)" ends open connections to the database so that the drop can succeed.
        Execute(Postgres, "drop database if exists sysato_test with (force); create database sysato_test");
        // schema.sql is read relative to the working directory, and the seed rows run after it in
        // the same command.
        Execute(Database, File.ReadAllText("schema.sql") + Rows);
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", Database);

    public async Task<JsonElement> Query(string query)
    {
        // Each call creates a client for the in-memory test server and posts the query as a JSON
        // body {"query": ...}.
        var response = await CreateClient().PostAsJsonAsync("/graphql", new { query });
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    private static void Execute(string connectionString, string sql)
    {
        using var connection = new NpgsqlConnection(connectionString);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }
}
