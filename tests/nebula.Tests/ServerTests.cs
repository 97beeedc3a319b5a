/*
 * Starts a local activation Server on a free loopback port, points nebula.serverUrl at it and
 * clicks the activation and update-check ribbon buttons. WithServer stops the server in a finally
 * block, so a failed assertion still frees the port. The failure case uses a port with no
 * listener, so the update request cannot connect.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ActivationServer;
using Xunit;
using static nebula.Tests.AddIn;

namespace nebula.Tests
{
    public class ServerTests
    {
        private static int FreePort()
        {
            // Binding to port 0 lets the OS pick an unused port. The listener is stopped at once
            // so the Server can bind that port, or so the port stays closed for the failure case.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WithServer(string newestVersion, Action action)
        {
            int port = FreePort();
            Server server = new Server(port, newestVersion);
            server.Start();
            // serverUrl is set inside Run before the action, so the ribbon calls in the action
            // talk to this server.
            try { Run(() => { nebula.serverUrl = "http://127.0.0.1:" + port; action(); }); }
            finally { server.Stop(); }
        }

        private static string UpdateResult(out System.Collections.Generic.List<string> messages)
        {
            messages = Messages(() => Button("检测更新").PerformClick());
            return Find<Label>(Open<VersionUpdate>(), "UpdateResultLabel").Text;
        }

        [Fact]
        public void Activation_is_refused_and_goes_on_to_the_activation_page()
        {
            WithServer("1.0.0", () =>
            {
                Assert.False(nebula.isActive());
                Exception opened = null;
                // No message box together with a Win32Exception shows that the refusal was silent
                // and the button went on to open the activation page in the shell.
                Assert.Empty(Messages(() => opened = Record.Exception(() => Button("我要激活").PerformClick())));
                Assert.IsType<Win32Exception>(opened);
            });
        }

        [Fact]
        public void Update_check_compares_with_the_server_version()
        {
            System.Collections.Generic.List<string> messages;
            // Equal versions report up to date, and a newer server version, 1.2.0, is named in the
            // message.
            WithServer("1.0.0", () => Assert.Equal("已是最新版本", UpdateResult(out messages)));
            WithServer("1.2.0", () => Assert.Equal("发现新版本 1.2.0，请前往官网下载更新", UpdateResult(out messages)));
            int closedPort = FreePort();
            Run(() =>
            {
                nebula.serverUrl = "http://127.0.0.1:" + closedPort;
                // With nothing listening, the result label shows the failure and exactly one
                // non-empty message box is shown.
                Assert.Equal("检测更新失败", UpdateResult(out messages));
                Assert.NotEmpty(Assert.Single(messages));
            });
        }
    }
}
