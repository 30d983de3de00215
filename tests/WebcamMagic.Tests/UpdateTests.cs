/*
 * Runs UpdateChecker with a TestServer set as the default web proxy, so its notice request reaches
 * the local server. It checks that the notice's fields land in globals.UpdateState, that a repeat
 * before the interval asks nothing, and that a newer notice shows one message box.
 */
using System;
using System.Net;
using System.Text;
using Xunit;
using static WebcamMagic.Tests.Helpers;

namespace WebcamMagic.Tests
{
	public class UpdateTests
	{
		[Fact]
		public void NoticeFromTheVendorIsKeptAndAskedForOnlyWhenDue()
		{
			int asked = 0;
			// As the assertions read the fields after the tag: document number 5, check interval
			// 3600 seconds, message, link.
			string notice = "ETCH|5|3600|Read the notice|http://127.0.0.1:1/notice.htm";
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			using (TestServer vendor = new TestServer(path =>
			{
				// A proxy receives the full URL in its request line, hence the match on the path's
				// end.
				if (!path.EndsWith("/cgi-bin/vrcheck?/wctcu.chk&DEFAULT"))
					return null;
				asked++;
				return Encoding.ASCII.GetBytes(notice);
			}))
			{
				WebRequest.DefaultWebProxy = new WebProxy(vendor.Address);
				try
				{
					support.CheckNetworkStatus();
					globals.UpdateState.LastCH = 0;
					globals.UpdateState.CheckTime = 0;
					globals.UpdateState.DocumentDate = 0;
					globals.UpdateState.HaveUpdate = false;
					Assert.Empty(ClosingMessageBoxes(() => new UpdateChecker().CheckForUpdate()));
					Assert.Equal(1, asked);
					// The interval is stored in ticks, ten million to a second: 3600 seconds
					// becomes 36,000,000,000.
					Assert.Equal(3600UL * 10000000, globals.UpdateState.CheckTime);
					Assert.Equal("http://127.0.0.1:1/notice.htm", globals.UpdateState.URL);
					Assert.Equal("Read the notice", globals.UpdateState.Message);
					Assert.Equal(5UL, globals.UpdateState.DocumentDate);
					Assert.InRange((long)globals.UpdateState.LastCH, DateTime.Now.AddMinutes(-1).Ticks, DateTime.Now.Ticks);
					Assert.False(globals.UpdateState.HaveUpdate);

					new UpdateChecker().CheckForUpdate();
					Assert.Equal(1, asked);
					Assert.False(support.etchTime());

					notice = "ETCH|6|3600|A newer notice|http://127.0.0.1:1/notice.htm";
					globals.UpdateState.LastCH = 0;
					Assert.Equal(new[] { "Message from WebcamMagic" }, ClosingMessageBoxes(() => new UpdateChecker().CheckForUpdate()));
					Assert.Equal(2, asked);
					Assert.Equal(6UL, globals.UpdateState.DocumentDate);
					Assert.True(globals.UpdateState.HaveUpdate);
				}
				finally
				{
					// Restores the machine's proxy, so later tests do not send requests to a
					// server that is already stopped.
					WebRequest.DefaultWebProxy = proxy;
				}
			}
		}
	}
}
