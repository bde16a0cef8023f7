using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using RalvoTix.Data;
using RalvoTix.Data.UnitOfWork;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// Builds contexts and units of work as the web application does: options from DI plus an
    /// IHttpContextAccessor whose user is signed in under the given name.
    /// </summary>
    public static class Contexts
    {
        public static IHttpContextAccessor SignedIn(string userName)
        {
            var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName) }, "test");
            return new HttpContextAccessor { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(identity) } };
        }

        public static AppVerimContext Verim(string userName = "demo") =>
            new AppVerimContext(new DbContextOptions<AppVerimContext>(), SignedIn(userName));

        public static AppVerimSqlContext VerimSql(string userName = "demo") =>
            new AppVerimSqlContext(new DbContextOptions<AppVerimSqlContext>(), SignedIn(userName));

        public static UnitOfWorkVerim UnitOfWork(string userName = "demo") => new UnitOfWorkVerim(Verim(userName));

        public static UnitOfWorkVerimSql UnitOfWorkSql(string userName = "demo") => new UnitOfWorkVerimSql(VerimSql(userName));
    }
}
