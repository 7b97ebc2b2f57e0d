// Stand-in for the stock gateway's front door: maintenance, session and forced-password-change checks that every
// signed-in call passes before it reaches its handler.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public class Gate
    {
        private readonly Store _store;

        public Gate(Store store)
        {
            _store = store;
        }

        /// <summary>
        /// Runs the handler for the caller's session. firstLogin: the call is allowed before the first-login
        /// password change (account calls); others get -1234567 until then, and every call while the client must
        /// change the password on the accounts site.
        /// </summary>
        public Func<HttpContext, Task<IResult>> Signed(Func<Session, Fields, IResult> handler, bool firstLogin = false)
        {
            return async ctx =>
            {
                var fields = await Fields.ReadAsync(ctx.Request);
                if (_store.System.Shovel.Active)
                {
                    return Reply.Error(Reply.MaintenanceCode, _store.Message(Reply.MaintenanceCode), _store.System.Shovel);
                }
                var session = _store.FindSession(ctx.Request.Headers.Authorization.ToString(), fields["SessionToken"]);
                if (session == null)
                {
                    return Reply.Envelope(Reply.SessionLostCode, _store.Message(Reply.SessionLostCode), null, StatusCodes.Status401Unauthorized);
                }
                if (session.Client.MustChangePassword || session.Client.FirstLogin && !firstLogin)
                {
                    return Reply.Envelope(Reply.ChangePasswordCode, _store.Message(Reply.ChangePasswordCode), null, StatusCodes.Status403Forbidden);
                }
                return handler(session, fields);
            };
        }

        /// <summary>Runs the handler without a session (log-in, version, maintenance notice, error tables, clock).</summary>
        public static Func<HttpContext, Task<IResult>> Open(Func<HttpContext, Fields, IResult> handler)
        {
            return async ctx => handler(ctx, await Fields.ReadAsync(ctx.Request));
        }
    }
}
