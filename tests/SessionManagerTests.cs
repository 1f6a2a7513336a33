/*
 * Checks that ExtendSession puts the end twenty minutes after the call, and that a later call
 * moves it further out.
 */
using Connect.Services;
using System;
using System.Threading;
using Xunit;

namespace Connect.Tests
{
    public class SessionManagerTests
    {
        [Fact]
        public void ExtendingMovesTheEndOneTimeoutFromNow()
        {
            var before = DateTime.Now;
            SessionManager.Instance.ExtendSession();
            var firstEnd = SessionManager.Instance.SessionEnd;
            Assert.InRange(firstEnd, before.AddMinutes(20), DateTime.Now.AddMinutes(20));

            // The pause makes the second DateTime.Now later, so the new end is strictly greater.
            Thread.Sleep(20);
            SessionManager.Instance.ExtendSession();
            Assert.True(SessionManager.Instance.SessionEnd > firstEnd);
        }
    }
}
