/*
 * Looks up database connection strings by name: each call rereads DbConnection.json, deserializes
 * it through DbConnection.FromJson and picks the first entry whose Name equals the argument.
 * DbManager forwards to DbConnectionManager without caching.
 */
using System.Collections.Generic;
using System.IO;
using RalvoTix.Data;
using Newtonsoft.Json;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace RalvoTix.Data.ChangeSql
{
    public static class DbConnectionManager
    {
        public static List<DbConnection> GetAllConnections()
        {
            var list = new List<DbConnection>();
            // The relative path resolves against the process working directory; a missing file
            // throws FileNotFoundException instead of yielding an empty list.
            using (StreamReader r = new StreamReader("DbConnection.json"))
            {
                string json = r.ReadToEnd();
               list = DbConnection.FromJson(json);
            }

            return list;
        }
        public static string GetConnectionString(string dbName)
        {
            var connections = GetAllConnections();
            // The match is case-sensitive, so with duplicate names the first entry in file order
            // wins, and no match gives null through the ?. below.
            var connection = connections.FirstOrDefault(c => c.Name == dbName);

            return connection?.Dbconnection;
        }
        public static string GetConnectionStringSQL(string dbName)
        {
            var connections = GetAllConnections();
            var connection = connections.FirstOrDefault(c => c.Name == dbName);

            return connection?.DbconnectionSQL;
        }
    }
    public static class DbManager
    {
        public static string DbName;
        public static string GetDbConnectionString(string dbName)
        {
            return DbConnectionManager.GetConnectionString(dbName);
        }
        public static string GetDbConnectionStringSQL(string dbName)
        {
            return DbConnectionManager.GetConnectionStringSQL(dbName);
        }
    }
}
